/*
 * Callback delegate taking one untyped argument and returning nothing.
 */
namespace DrareTra.Event
{
    public delegate void EventCallBack(object pArgs);
}
