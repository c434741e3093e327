using System;

namespace Evvetia.KEGE.Client
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
        }
    }
}
