/* Stand-in for the game: a process named Bond that holds the two speed floats Form1 reads, the first
 * argument at 0x431B87F8 and the second at 0x431B87FC, then takes new "walk run" pairs from standard
 * input, one a line. It ends at the end of its input, as the game closing. Built by stubs/build. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <sys/mman.h>
#include <sys/prctl.h>

int main(int argc, char **argv)
{
    float *page = mmap((void *)0x431B8000, 4096, PROT_READ | PROT_WRITE,
                       MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
    if (page == MAP_FAILED || argc < 3)
    {
        return 1;
    }
    float *walk = page + 0x7F8 / 4, *run = page + 0x7FC / 4;
    // Lets a process that is not Bond's parent read its memory.
    prctl(PR_SET_PTRACER, PR_SET_PTRACER_ANY);
    *walk = strtof(argv[1], NULL);
    *run = strtof(argv[2], NULL);
    while (scanf("%f %f", walk, run) == 2)
    {
    }
    return 0;
}
