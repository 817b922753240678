// Stand-in for ATL's CImage static support (the image library's start-up and its release at exit)
// and for the CString destructor as ResetElement; the image library is a renderer's, so its
// start-up and release do nothing.
internal unsafe partial class Module1
{
    internal static void InitializeImageSupport()
    {
    }

    internal static void InitializeImageDefaults()
    {
    }

    internal static void ReleaseStaticResources()
    {
    }

    /// <summary>The CString destructor; the string code is DestroyElementString.</summary>
    internal static void ResetElement(ATL.ElementBase* element)
    {
        DestroyElementString(element);
    }
}
