// Stand-in for the ad service: it serves no ads (ad type 0) and prints what the game asks of it.
using System;

public class ADManager
{
    public static readonly ADManager _instance = new ADManager();
    public int insertRequests;
    public string lastToast;

    public void showInsert()
    {
        insertRequests++;
        Console.WriteLine("ADManager: interstitial requested, none served");
    }

    public void androidToast(string text)
    {
        lastToast = text;
        Console.WriteLine("ADManager toast: " + text);
    }

    public int getGGType() => 0;
}
