// Stand-in for the Prime31 plug-in namespace that AdsHandler.cs imports; nothing in it is called.
namespace Prime31
{
	internal static class Placeholder { }
}
