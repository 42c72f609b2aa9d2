/*
 * Declares an empty public class that has no members.
 */
namespace CyleRio.Shop
{
	public class ControlHelper
	{
	}
}
