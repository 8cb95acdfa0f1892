using System.Linq;
using LuaInterface;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace LuaLibrary
{
    /// <summary>
    /// Wraps a single Lua state; every Events built by MakeEvent runs its script calls in this same
    /// state.
    /// </summary>
    public class LuaVirtual
    {
        #region Public Property of Events
        private Events events;
        public Events Events
        {
            get { return events; }
        }
        #endregion

        //Create a Lua Virtual Machine
        private Lua luaVM = null;

        /* Default constructor
         * Inits Lua
         */
        public LuaVirtual()
        {
            luaVM = new Lua();
        }

        #region Lua Functions
        /*
         * This function allows you to process
         * a file using Lua's processor.
         */
        public void DoFile(string fName)
        {
            luaVM.DoFile(fName);
        }

        /*
         * Regsiter a function that is defined in C# into
         * a function that can be used in Lua
         *
         * forLua = name of function to be used in Lua
         * o = the C# instance the method belongs to
         * func = the method from that instance you are registering
         */
        public void Register(string forLua, object o, MethodBase func)
        {
            // The name becomes a Lua global in the shared state, so it is also visible to
            // FunctionHandler.lua and any Events.
            luaVM.RegisterFunction(forLua, o, func);
        }
        #endregion

        /*
         * Creates a new instance of an Events class with the name title,
         * that shares the current Lua state
         */
        public Events MakeEvent(string title)
        {
            // Each call reruns FunctionHandler.lua in the shared state, so its globals are
            // redefined for every existing Events.
            return new Events(title, ref luaVM);
        }

        /*
         * Sets the current event tree.
         */
        public void SetEvent(Events e)
        {
            // Events returns null until this is called.
            events = e;
        }

    }
}
