// Stand-in for the tabtoy C# runtime's Logger: base of the generated config classes, and
// Configs.TableLogger, which reports failed lookups.
using System;

namespace tabtoy
{
    public class Logger
    {
        public void ErrorLine(string format, params object[] args)
        {
            Console.Error.WriteLine(format, args);
        }
    }
}
