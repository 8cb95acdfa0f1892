// Stand-in for LuaInterface, which no registry serves: its Lua class under the old name,
// handing every call on to its successor NLua.
namespace LuaInterface
{
    public class Lua : NLua.Lua
    {
    }
}
