/*
 * Runs the built console program as a child process, feeds it menu choices on standard input and
 * checks what it prints. Each test goes through Run, which writes the lines, closes input, reads
 * all output and then requires a zero exit code within thirty seconds. Choices one to five must
 * print a generating message and an uppercase password of a set length. Six and seven print fixed
 * text, and other input shows only the menu.
 */
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace uncracked.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Starts the built program as a user would, types each given line with Enter, closes the
        /// input and returns what it printed once it has ended.
        /// </summary>
        private static string Run(params string[] lines)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", "Program.dll");
            // The relative Program.dll is resolved from this working directory, so the program
            // must sit beside the test assembly.
            info.WorkingDirectory = AppContext.BaseDirectory;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                foreach (string line in lines)
                {
                    process.StandardInput.WriteLine(line);
                }
                // Closing input gives the program end of input, so it can finish and ReadToEnd can
                // return.
                process.StandardInput.Close();
                // Output is read fully before waiting, since waiting first could block if the
                // output pipe fills.
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(30000));
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        [Theory]
        [InlineData("1", "low", 5)]
        [InlineData("2", "medium", 10)]
        [InlineData("3", "high", 20)]
        [InlineData("4", "very high", 30)]
        [InlineData("5", "impossible", 50)]
        public void PasswordChoiceShowsCapitalLettersOfItsLength(string choice, string level, int size)
        {
            string output = Run(choice, "");

            Assert.Contains("Generating " + level + " security level password...", output);
            // Carriage returns are removed so that $ in multiline mode matches at line ends; for
            // choice 3 the pattern becomes ^Your password: [A-Z]{20}$.
            Assert.Matches(new Regex("^Your password: [A-Z]{" + size + "}$", RegexOptions.Multiline), output.Replace("\r", ""));
        }

        [Fact]
        public void DeveloperCommandsShowsMessageAndNoPassword()
        {
            string output = Run("6", "");

            Assert.Contains("None commands, check the app version.", output);
            Assert.DoesNotContain("Your password", output);
        }

        [Fact]
        public void AppInfoShowsTextAndNoPassword()
        {
            string output = Run("7", "");

            Assert.Contains("The application was created on the C # framework, and is supposed to generate a password at any level selected by the user.", output);
            Assert.DoesNotContain("Your password", output);
        }

        [Theory]
        [InlineData("8")]
        [InlineData(" 1")]
        [InlineData(null)]
        public void UnmatchedOrClosedInputShowsOnlyTheMenu(string choice)
        {
            // A null choice sends no lines at all. " 1" checks that a leading space is not read as
            // choice 1.
            string output = choice == null ? Run() : Run(choice, "");

            Assert.Contains("7. App Info", output);
            Assert.DoesNotContain("Generating", output);
            Assert.DoesNotContain("Your password", output);
            Assert.DoesNotContain("None commands", output);
            Assert.DoesNotContain("The application was created", output);
        }
    }
}
