// Stand-in for the billing service. There is no store here: every purchase goes unpaid, onPaid is not
// called, and the refused request is printed. Only a test's own call may set testPays, to see what the
// game does once a payment goes through.
using System;
using UnityEngine.Events;

public class PayManager
{
    public static readonly PayManager _instance = new PayManager();
    public bool testPays;
    public (int productIndex, float price, string label) lastRequest;

    public void pay(int productIndex, float price, string label, UnityAction onPaid)
    {
        lastRequest = (productIndex, price, label);
        if (testPays)
        {
            onPaid();
            return;
        }
        Console.WriteLine($"PayManager: no billing here, product {productIndex} ({price}, {label}) goes unpaid");
    }
}
