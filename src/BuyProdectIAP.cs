/*
 * Grants in-game cash and medals. BuyItemCash and BuyItemMedal each map a pack size to a
 * PayManager product index and price, and pass a callback to pay. That callback adds the pack to
 * the PlayerPref static total, saves it to PlayerPrefs under TotalDoller or TotalMedal, refreshes
 * the matching Text label, clears the pending reward key and shows a toast. CashADs and MedalAdds
 * instead reload the saved total, add whatever pending amount is stored under RewardCash or
 * RewardMedal, save it, and clear that key. Start zeroes both pending keys whenever this component
 * starts.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


public class BuyProdectIAP : MonoBehaviour
{

    public static BuyProdectIAP _instance1;
    /// <summary>
    /// Labels rewritten with the new totals; both must be assigned before any purchase callback or
    /// reward method runs, since each one writes its text.
    /// </summary>
    public Text TxtDoller, TxtMedal;

    void Awake()
    {
       
            string yourPublicKeyFromTheAndroidDeveloperPortalHere = "your public key from the Android developer portal here";
        yourPublicKeyFromTheAndroidDeveloperPortalHere = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        // Invoke finds the method by its name string one second later, so renaming InitialCall
        // means changing this string too.
        Invoke("InitialCall", 1f);
    }
    void InitialCall()
    {
        // The pack sizes in these identifiers match the switch cases in BuyItemCash and
        // BuyItemMedal.
        string[] all_notCons = new string[]
        {
            //YOUR PRODUCT IDs HERE
            "cash210",
            "cash450",
            "cash1150",
            "cash2400",
            "cash5000",
            "45medals",
            "97medals",
            "250medals",
            "520medals",
            "1200medals",
            "removeads",
        };

    }
    void Start()
    {
        // Pending rewards are reset on every start, so CashADs and MedalAdds add nothing until a
        // new amount is stored under these keys.
        PlayerPrefs.SetInt("RewardCash", 0);
        PlayerPrefs.SetInt("RewardMedal", 0);
    }
    void Update()
    {

    }

    /// <summary>
    /// The argument is the pack size, not a price or an index: 210, 450, 1150, 2400 and 5000 map to
    /// PayManager indices 5 to 9 at prices 0.99 to 15.99. Any other value matches no case and does
    /// nothing.
    /// </summary>
    public void BuyItemCash(int cash)
    {
        switch (cash)
        {
            case 210:


                // The callback adds to the in-memory total rather than re-reading PlayerPrefs,
                // then writes it back; for example, 100 becomes 310 and is saved under
                // TotalDoller.
                PayManager._instance.pay(5, 0.99f, "￥0.99获取210金钱", () =>
                {
                    PlayerPref.TotalDoller = PlayerPref.TotalDoller + 210;
                    PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                    TxtDoller.text = PlayerPref.TotalDoller.ToString();

                    // A purchase also drops any pending ad cash reward.
                    PlayerPrefs.SetInt("RewardCash", 0);

                    ADManager._instance.androidToast("购买成功");
                });




                // This log runs right after pay is called and outside the callback, so it does not
                // show that the cash was granted.
                Debug.Log("cash" + cash);


                break;

            case 450:
                PayManager._instance.pay(6, 1.99f, "￥1.99获取450金钱", () =>
                {
                    PlayerPref.TotalDoller = PlayerPref.TotalDoller + 450;
                    PlayerPrefs.SetInt("TotalDoller",PlayerPref.TotalDoller);
                    TxtDoller.text = PlayerPref.TotalDoller.ToString();
                
                        PlayerPrefs.SetInt("RewardCash", 0);
                        ADManager._instance.androidToast("购买成功");
                   
                });
                Debug.Log("cash" + cash);
                break;

            case 1150:
                PayManager._instance.pay(7, 3.99f, "￥3.99获取1150金钱", () =>
                {
                    PlayerPref.TotalDoller = PlayerPref.TotalDoller + 1150;
                    PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                    TxtDoller.text = PlayerPref.TotalDoller.ToString();

                    PlayerPrefs.SetInt("RewardCash", 0);
                    ADManager._instance.androidToast("购买成功");

                });
                Debug.Log("cash" + cash);
                break;

            case 2400:
                PayManager._instance.pay(8, 7.99f, "￥7.99获取2400金钱", () =>
                 {
                     PlayerPref.TotalDoller = PlayerPref.TotalDoller + 2400;
                     PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                     TxtDoller.text = PlayerPref.TotalDoller.ToString();

                     PlayerPrefs.SetInt("RewardCash", 0);
                     ADManager._instance.androidToast("购买成功");

                 }
                );

                Debug.Log("cash" + cash);
                break;

            case 5000:
                PayManager._instance.pay(9, 15.99f, "￥15.99获取5000金钱", () =>
                {
                    PlayerPref.TotalDoller = PlayerPref.TotalDoller + 5000;
                    PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
                    TxtDoller.text = PlayerPref.TotalDoller.ToString();

                    PlayerPrefs.SetInt("RewardCash", 0);
                    ADManager._instance.androidToast("购买成功");

                });


                Debug.Log("cash" + cash);
                break;

        }
    }

    /// <summary>
    /// Works the same way as BuyItemCash, but for medals: 45, 97, 250, 520 and 1200 use PayManager
    /// indices 0 to 4, and any other size is ignored.
    /// </summary>
    public void BuyItemMedal(int Medal)
    {
        switch (Medal)
        {
            case 45:

                PayManager._instance.pay(0, 0.99f, "￥0.99获取45奖章", () =>
                {
                    PlayerPref.TotalMedal = PlayerPref.TotalMedal + 45;
                    PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                    TxtMedal.text = PlayerPref.TotalMedal.ToString();

                    PlayerPrefs.SetInt("RewardMedal", 0);

                    // The callback captures Medal, so this logs the requested pack size whenever
                    // the callback runs.
                    Debug.Log(Medal + "medals");
                    ADManager._instance.androidToast("购买成功");
                });


                break;

            case 97:
                PayManager._instance.pay(1, 1.99f, "￥1.99获取97奖章", () =>
                {
                    PlayerPref.TotalMedal = PlayerPref.TotalMedal + 97;
                    PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                    TxtMedal.text = PlayerPref.TotalMedal.ToString();

                    PlayerPrefs.SetInt("RewardMedal", 0);

                    Debug.Log(Medal + "medals");
                    ADManager._instance.androidToast("购买成功");
                });

                break;

            case 250:
                PayManager._instance.pay(2, 3.99f, "￥3.99获取250奖章", () =>
                {
                    PlayerPref.TotalMedal = PlayerPref.TotalMedal + 250;
                    PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                    TxtMedal.text = PlayerPref.TotalMedal.ToString();

                    PlayerPrefs.SetInt("RewardMedal", 0);

                    Debug.Log(Medal + "medals");
                    ADManager._instance.androidToast("购买成功");
                });

                break;

            case 520:
                PayManager._instance.pay(3, 7.99f, " ￥7.99获取520奖章", () =>
                {
                    PlayerPref.TotalMedal = PlayerPref.TotalMedal + 520;
                    PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                    TxtMedal.text = PlayerPref.TotalMedal.ToString();

                    PlayerPrefs.SetInt("RewardMedal", 0);

                    Debug.Log(Medal + "medals");
                    ADManager._instance.androidToast("购买成功");
                });


                break;

            case 1200:
                PayManager._instance.pay(4, 15.99f, "￥15.99获取1200奖章", () =>
                {
                    PlayerPref.TotalMedal = PlayerPref.TotalMedal + 1200;
                    PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
                    TxtMedal.text = PlayerPref.TotalMedal.ToString();

                    PlayerPrefs.SetInt("RewardMedal", 0);

                    Debug.Log(Medal + "medals");

                    ADManager._instance.androidToast("购买成功");

                });


                break;
        }
    }

    public void Removeads()
    {
    }


    /// <summary>
    /// The total is reloaded from PlayerPrefs before adding, so the saved value overrides the
    /// in-memory one, and GetInt gives 0 for a missing key. Example: a saved 100 plus a RewardCash
    /// of 50 gives 150; RewardCash is then 0, so a repeat call adds nothing.
    /// </summary>
    public void CashADs()
    {

        PlayerPref.TotalDoller = PlayerPrefs.GetInt("TotalDoller");
        PlayerPref.TotalDoller = PlayerPref.TotalDoller + PlayerPrefs.GetInt("RewardCash");
        PlayerPrefs.SetInt("TotalDoller", PlayerPref.TotalDoller);
        TxtDoller.text = PlayerPref.TotalDoller.ToString();

        PlayerPrefs.SetInt("RewardCash", 0);
    }
    /// <summary>
    /// Uses the same reload, add, save and clear steps as CashADs. Clearing RewardMedal before the
    /// label update does not change the result.
    /// </summary>
    public void MedalAdds()
    {
        PlayerPref.TotalMedal = PlayerPrefs.GetInt("TotalMedal");
        PlayerPref.TotalMedal = PlayerPref.TotalMedal + PlayerPrefs.GetInt("RewardMedal");
        PlayerPrefs.SetInt("TotalMedal", PlayerPref.TotalMedal);
        PlayerPrefs.SetInt("RewardMedal", 0);
        TxtMedal.text = PlayerPref.TotalMedal.ToString();
    }
}
