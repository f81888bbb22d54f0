// Stand-in for Windows.Foundation (part of the Windows Runtime, which Linux lacks):
// only the typed event handler that the program's reader code uses.
namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}
