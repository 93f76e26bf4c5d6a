/*
 * Runs a single-shot console menu that reads one choice and, for choices 1 to 5, builds a password
 * of uppercase letters A to Z whose length grows with the level: 5, 10, 20, 30 or 50 characters.
 * Each password branch draws its letters from a fresh cryptographic RandomNumberGenerator through
 * NextIndex, which maps random bytes evenly onto 0 to 25. The letters are built before the screen
 * is cleared and the timed wait runs, so the wait has no effect on the result. Choices 6 and 7
 * only print text, any other input just clears the screen, and every path ends at one final
 * ReadLine.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Security.Cryptography;

namespace uncracked
{
    class Program
    {
        /// <summary>
        /// Handles exactly one menu selection per run; there is no loop, so after a result is shown
        /// the program exits on the next Enter.
        /// </summary>
        static void Main(string[] args)
        {
           
            Console.Title = "Uncraked 1.0v by Alex Sample";
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine("Welcome to uncraked console program!");
            Console.ForegroundColor = ConsoleColor.Red;
            Console.WriteLine("1. Generate low security level password");
            Console.ForegroundColor = ConsoleColor.Yellow;
            Console.WriteLine("2. Generate medium security level password");
            Console.ForegroundColor = ConsoleColor.Blue;
            Console.WriteLine("3. Generate high security level password");
            Console.ForegroundColor = ConsoleColor.DarkBlue;
            Console.WriteLine("4. Generate very high security level password");
            Console.ForegroundColor = ConsoleColor.Magenta;
            Console.WriteLine("5. Generate impossible security level password");
            Console.ForegroundColor = ConsoleColor.White;
            Console.WriteLine("6. Developer Commands");
            Console.WriteLine("7. App Info");
            // The branches compare exact strings, so input such as " 1" or "01" falls through to
            // the final else branch; a null from ReadLine at end of input also matches no branch.
            string choice = Console.ReadLine();
            if (choice == "1")
            {
                int size = 5;
                StringBuilder builder = new StringBuilder();
                // The generator is passed to NextIndex for every letter, so all letters of one
                // password come from the same instance.
                RandomNumberGenerator random = RandomNumberGenerator.Create();
                char ch;
                // Each pass appends one letter, so the password length equals size, here 5.
                for (int i = 0; i < size; i++)
                {
                    int num = NextIndex(random, 26);
                    // Adding 65 shifts the index range 0 to 25 onto the character codes of 'A' to
                    // 'Z'; for example, num 7 gives code 72, which is 'H'.
                    ch = Convert.ToChar(num + 65);
                    builder.Append(ch);
                }
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Generating low security level password...");
                Console.WriteLine("Please Wait...");
                // Blocks the thread for 5000 milliseconds before printing; the password is already
                // complete at this point.
                Task.Delay(5000).Wait();
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Your password: " + builder.ToString());
                Console.WriteLine("You can check the time to crack your password here: www.passwordmonster.com");

            }
            else if (choice == "2")
            {
                // Apart from the length of 10 and the message text, this branch repeats the steps
                // of the first one.
                int size = 10;
                StringBuilder builder = new StringBuilder();
                RandomNumberGenerator random = RandomNumberGenerator.Create();
                char ch;
                for (int i = 0; i < size; i++)
                {
                    int num = NextIndex(random, 26);
                    ch = Convert.ToChar(num + 65);
                    builder.Append(ch);
                }
             
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Generating medium security level password...");
                Console.WriteLine("Please Wait...");
                Task.Delay(5000).Wait();
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Your password: " + builder.ToString());
                Console.WriteLine("You can check the time to crack your password here: www.passwordmonster.com");

            }
            else if (choice == "3")
            {
                int size = 20;
                StringBuilder builder = new StringBuilder();
                RandomNumberGenerator random = RandomNumberGenerator.Create();
                char ch;
                for (int i = 0; i < size; i++)
                {
                    int num = NextIndex(random, 26);
                    ch = Convert.ToChar(num + 65);
                    builder.Append(ch);
                }
               
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Generating high security level password...");
                Console.WriteLine("Please Wait...");
                Task.Delay(5000).Wait();
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Your password: " + builder.ToString());
                Console.WriteLine("You can check the time to crack your password here: www.passwordmonster.com");

            }
            else if(choice == "4")
            {
                int size = 30;
                StringBuilder builder = new StringBuilder();
                RandomNumberGenerator random = RandomNumberGenerator.Create();
                char ch;
                for (int i = 0; i < size; i++)
                {
                    int num = NextIndex(random, 26);
                    ch = Convert.ToChar(num + 65);
                    builder.Append(ch);
                }
               
                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Generating very high security level password...");
                Console.WriteLine("Please Wait...");
                Task.Delay(5000).Wait();
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Your password: " + builder.ToString());
                Console.WriteLine("You can check the time to crack your password here: www.passwordmonster.com");


            }
            else if(choice == "5")
            {
                // Fifty letters, each one of 26 values, give 26 to the power 50 possible passwords
                // at this level.
                int size = 50;
                StringBuilder builder = new StringBuilder();
                RandomNumberGenerator random = RandomNumberGenerator.Create();
                char ch;
                for (int i = 0; i < size; i++)
                {
                    int num = NextIndex(random, 26);
                    ch = Convert.ToChar(num + 65);
                    builder.Append(ch);
                }
                

                Console.Clear();
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("Generating impossible security level password...");
                Console.WriteLine("Please Wait...");
                // This level waits 7000 milliseconds, while the other four levels wait 5000.
                Task.Delay(7000).Wait();
                Console.ForegroundColor = ConsoleColor.Blue;
                Console.WriteLine("Your password: " + builder.ToString());
                Console.WriteLine("You can check the time to crack your password here: www.passwordmonster.com");
            }
            else if(choice == "6")
            {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine("None commands, check the app version.");
                Console.WriteLine("Press enter to leave the app.");
            }
            else if(choice == "7")
            {
                Console.ForegroundColor = ConsoleColor.White;
                Console.Clear();
                Console.WriteLine("The application was created on the C # framework, and is supposed to generate a password at any level selected by the user.");
                Console.WriteLine("You can check the time to crack your password here: www.passwordmonster.com");
            }
            else
            {
                // Unrecognized input clears the screen and shows nothing more before the final
                // wait.
                Console.Clear();
            }

            // Keeps the output visible until Enter is pressed; every branch, including the
            // unrecognized-input one, reaches this line before Main returns.
            Console.ReadLine();
        }

        /// <summary>
        /// Returns an evenly distributed integer from 0 to max minus 1 by rejection sampling on
        /// single random bytes. max must be between 1 and 256: 0 makes the modulo divide by zero,
        /// and above 256 the limit becomes 0 so no byte is ever accepted.
        /// </summary>
        private static int NextIndex(RandomNumberGenerator random, int max)
        {
            byte[] buffer = new byte[1];
            // limit is the largest multiple of max not above 256. For max 26, 256 % 26 is 22, so
            // limit is 234, and each result from 0 to 25 comes from exactly 9 of the accepted byte
            // values 0 to 233.
            int limit = 256 - (256 % max);
            do
            {
                random.GetBytes(buffer);
            }
            while (buffer[0] >= limit);
            return buffer[0] % max;
        }
    }
}
