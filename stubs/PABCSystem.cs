// Stand-in for PascalABC.NET's runtime unit PABCSystem, with only the members that galdeVia.cs calls.
// Write, Writeln and Read go to the graphics window of the GraphABC stand-in, as in a GraphABC program.
using System.Collections.Generic;
using System.Threading;

namespace PABCSystem
{
    public static class PABCSystem
    {
        public static bool IsConsoleApplication;
        public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

        public static void Write(string s) => GraphABC.GraphABC.Write(s);

        public static void Writeln(string s)
        {
            GraphABC.GraphABC.Write(s);
            GraphABC.GraphABC.NewLine();
        }

        /// <summary>
        /// Digits only, so unlike PascalABC.NET's Read this never gives a negative number.
        /// </summary>
        public static void Read(ref int i) => i = GraphABC.GraphABC.ReadInteger();

        public static void Sleep(int ms) => Thread.Sleep(ms);
    }
}

namespace PABCSystem_implementation______
{
    public static class PABCSystem_implementation______
    {
        public static void __InitializeModule__() { }
        public static void __FinalizeModule__() { }
    }
}

namespace PABCExtensions_implementation______
{
    public static class PABCExtensions_implementation______
    {
        public static void __InitializeModule__() { }
    }
}
