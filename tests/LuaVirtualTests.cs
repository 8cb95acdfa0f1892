/*
 * Exercises LuaVirtual with xUnit, which builds a new instance of this class per test, so each
 * test gets a fresh calls list and Lua state. Scripts go through temporary files, and each test
 * asserts the exact order of strings that scripts passed to Record.
 */
using System.Collections.Generic;
using System.IO;
using LuaLibrary;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LuaLibrary.Tests
{
    public class LuaVirtualTests
    {
        readonly List<string> calls = new List<string>();
        readonly LuaVirtual lv = new LuaVirtual();

        public LuaVirtualTests()
        {
            // Lua calls to Record(x) run calls.Add(x) on this test's list.
            lv.Register("Record", calls, typeof(List<string>).GetMethod("Add"));
        }

        // Writes a script to a file of its own and runs it with DoFile
        void Run(string script)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, script);
            lv.DoFile(path);
            File.Delete(path);
        }

        [Fact]
        public void DoFileCallsRegisteredMethodAndSharesGlobals()
        {
            Run("greeting = 'hello' Record(greeting)");
            // Reads greeting set by the previous file, so both runs must share one Lua state.
            Run("Record(greeting .. ' again')");

            Assert.Equal(new[] { "hello", "hello again" }, calls);
        }

        [Fact]
        public void OnKeyPressRunsOnlyTheBoundFunction()
        {
            Run("function jump() Record('jump') end");
            Events e = lv.MakeEvent("Game");
            e.SetKey(Keys.Space, "jump");
            // The name has no Lua function; the test expects pressing A to record nothing, like
            // unbound B.
            e.SetKey(Keys.A, "unsetGlobal");

            e.OnKeyPress(Keys.Space);
            e.OnKeyPress(Keys.A);
            e.OnKeyPress(Keys.B);

            Assert.Equal(new[] { "jump" }, calls);
        }

        [Fact]
        public void SetKeyByTextBindsTheExactText()
        {
            Run("function quote() Record('quote') end");
            lv.MakeEvent("Game").SetKey("it's \\", "quote");

            // After C# and Lua escaping, the first argument is the bound text it's \ and the
            // second lacks the apostrophe, so only one call should match.
            Run("OnKeyPress('it\\'s \\\\') OnKeyPress('its \\\\')");

            Assert.Equal(new[] { "quote" }, calls);
        }
    }
}
