/* Stand-in for Windows' gdi32.dll (only AddFontMemResourceEx, which Form1.AddFont calls), and a fix
 * for this machine's renderer: libgdiplus 6.1 hands a PrivateFontCollection's FcConfig to its pango
 * font map before any font is added, and pango 1.50 keeps the empty font list it read then. Loaded
 * with LD_PRELOAD=<absolute path>/stubs/libgdi32.so; built by stubs/build. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>

void *AddFontMemResourceEx(void *pbFont, uint32_t cbFont, void *pdv, uint32_t *pcFonts)
{
    *pcFonts = 1;
    return pbFont;
}

static void *maps[64], *configs[64];
static int count;

void pango_fc_font_map_set_config(void *map, void *config)
{
    void (*real)(void *, void *) = dlsym(RTLD_NEXT, "pango_fc_font_map_set_config");
    real(map, config);
    if (count < 64)
    {
        maps[count] = map;
        configs[count++] = config;
    }
}

int FcConfigAppFontAddFile(void *config, const unsigned char *file)
{
    int (*real)(void *, const unsigned char *) = dlsym(RTLD_NEXT, "FcConfigAppFontAddFile");
    void (*cache_clear)(void *) = dlsym(RTLD_DEFAULT, "pango_fc_font_map_cache_clear");
    int added = real(config, file);
    for (int i = 0; i < count; i++)
    {
        if (configs[i] == config)
        {
            cache_clear(maps[i]);
        }
    }
    return added;
}
