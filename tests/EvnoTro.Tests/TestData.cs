// The Backend's data for one test: a copy of stubs/Backend/data in a fresh temporary folder, with overrides.
using System.IO;
using EvnoTro.Host;

namespace EvnoTro.Tests
{
    public static class TestData
    {
        /// <summary>Copies the sample data and writes each override (path relative to the data folder, e.g. "Haulage/JobList.json").</summary>
        public static string Folder(params (string path, string json)[] overrides)
        {
            var source = Path.Combine(Repo.Root, "stubs", "Backend", "data");
            var folder = Directory.CreateTempSubdirectory("backend-").FullName;
            foreach (var file in Directory.Exists(source) ? Directory.GetFiles(source, "*", SearchOption.AllDirectories) : new string[0])
            {
                var target = Path.Combine(folder, Path.GetRelativePath(source, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            foreach (var (path, json) in overrides)
            {
                var target = Path.Combine(folder, path);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.WriteAllText(target, json);
            }
            return folder;
        }
    }
}
