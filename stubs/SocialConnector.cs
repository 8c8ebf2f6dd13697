// Stand-in for the SocialConnector share-sheet plug-in: no share sheet here, the text and the image
// path are printed.
using System;

public static class SocialConnector
{
    public static void Share(string text, string url, string textureUrl)
    {
        Console.WriteLine("share: " + text);
        Console.WriteLine("image: " + textureUrl);
    }
}
