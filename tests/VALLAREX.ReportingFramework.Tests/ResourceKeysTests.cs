/*
 * Checks that each text key the sources fetch through a literal rm.GetString call has a non-empty
 * text in the Reporter resources. The test finds the solution folder by walking up from the test
 * assembly and scans every .cs file under src with KeyPattern. It then looks up each distinct key
 * through a ResourceManager and lists every key without a text in the failure message.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using VALLAREX.Localization.Resources;
using Xunit;

namespace VALLAREX.ReportingFramework.Tests
{
    public class ResourceKeysTests
    {
        // rm.GetString("Key") and rm.GetString("Key", culture); a key built by concatenation is not matched.
        private static readonly Regex KeyPattern = new Regex(@"\brm\s*\.\s*GetString\s*\(\s*@?""([^""]*)""\s*[,)]");

        [Fact]
        public void EveryTextKeyThePagesAskForIsInReporterResources()
        {
            string src = Path.Combine(FindSolutionFolder(), "src");
            SortedSet<string> keys = new SortedSet<string>();
            foreach (string file in Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories))
                foreach (Match match in KeyPattern.Matches(File.ReadAllText(file)))
                    keys.Add(match.Groups[1].Value);
            // Without this check, a wrong path or a pattern that matches nothing would let the
            // test pass with no key checked.
            Assert.NotEmpty(keys);

            ResourceManager rm = new ResourceManager(typeof(Reporter).FullName, typeof(Reporter).Assembly);
            List<string> missing = keys.Where(key => string.IsNullOrEmpty(rm.GetString(key))).ToList();

            Assert.True(missing.Count == 0, "Keys without a text: " + string.Join(", ", missing));
        }

        private static string FindSolutionFolder()
        {
            DirectoryInfo folder = new DirectoryInfo(Path.GetDirectoryName(typeof(ResourceKeysTests).Assembly.Location));
            // The walk stops at the file-system root, where Parent is null, and the assertion
            // below then reports the failure.
            while (folder != null && !File.Exists(Path.Combine(folder.FullName, "VALLAREX.sln")))
                folder = folder.Parent;
            Assert.True(folder != null, "VALLAREX.sln not found above the test assembly");
            return folder.FullName;
        }
    }
}
