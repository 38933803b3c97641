/*
 * A RequestChannel subclass that adds no members or state.
 */
namespace Messages
{
	internal class EmptyResponse : RequestChannel
	{
		public EmptyResponse()
		{
		}
	}
}
