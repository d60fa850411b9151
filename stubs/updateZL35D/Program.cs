// Stand-in for the self-extracting update package updateZL35D.exe. Run in a folder, it writes the
// files it carries (its embedded resources: the main program's ZL_3D_5D_AutoImage.dll and a
// memo\ text file) into the folder updateZL35D beside itself, then exits.
using System.IO;
using System.Reflection;

namespace updateZL35D
{
    class Program
    {
        static void Main()
        {
            Assembly package = Assembly.GetExecutingAssembly();
            string target = Path.Combine(Path.GetDirectoryName(package.Location), "updateZL35D");
            foreach (string name in package.GetManifestResourceNames())
            {
                string file = Path.Combine(target, name.Replace('\\', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (Stream resource = package.GetManifestResourceStream(name))
                using (FileStream output = File.Create(file))
                {
                    resource.CopyTo(output);
                }
            }
        }
    }
}
