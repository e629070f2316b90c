// The update stand-in: the CMS_Updater.exe that Update CMS downloads from the update server
// (stubs/UpdateServer/serve.sh) and starts. There is no newer CMS here, so it only says so and exits.
using System;

static class CMS_Updater
{
    static void Main()
    {
        Console.WriteLine("CMS_Updater: the update stand-in. There is nothing to update.");
    }
}
