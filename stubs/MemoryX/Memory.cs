// Stand-in for the MemoryX library, which no registry serves: the members Form1 calls, reading the
// memory of a running process through its mem file under procfs.
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace MemoryX
{
    public class Memory
    {
        private int processId;

        public void GetProcessHandle(string processName)
        {
            processId = Process.GetProcessesByName(processName).Select(process => process.Id).FirstOrDefault();
        }

        /// <summary>
        /// Like a failed ReadProcessMemory, a read from a process that has ended in the meantime
        /// leaves the bytes zero instead of throwing.
        /// </summary>
        public byte[] ReadMemory(int address, int size)
        {
            byte[] data = new byte[size];
            try
            {
                using (FileStream mem = File.OpenRead("/proc/" + processId + "/mem"))
                {
                    mem.Position = address;
                    mem.Read(data, 0, size);
                }
            }
            catch (IOException)
            {
            }
            return data;
        }
    }
}
