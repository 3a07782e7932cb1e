/*
 * Declares the handler type for network events, which takes one untyped argument.
 */
namespace Net
{
	public delegate void NetEventHandler(object arg);
}
