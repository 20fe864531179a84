/*
 * Drives the level-select and car-shop screens from values saved in PlayerPrefs. Start reads the
 * unlocked-level count and the current car's owned flag, then fills one page of level buttons and
 * the car panel. Btn_Next_level and Btn_Back_level page through levels, Btn_car_next and
 * Btn_car_back cycle through cars, and Btn_buy spends coins. The static portion_no and carmodel
 * keep the shown page and car across reloads of the scene. The keys used are Total_unlock_levels,
 * total_coin and is_car_buyed followed by the car index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Index of the page of level buttons on screen. Being static, it survives scene reloads, so
    /// the screen reopens on the last page.
    /// </summary>
    static int portion_no = 0;

    public Text[] Text_levelno;
    public GameObject[] lock_;
    public Slider level_slider;
    public Slider[] LoadingSlder;

    public GameObject[] Cars;
    public Image car_name_img;
    public Sprite[] car_name_sprite;
    public Image car_price_img;
    public Sprite[] car_price_sprite;
    [Space(20)]
    [Header("GUI Animation")]
    public Canvas m_Canvas;
    int total_level_unlock;
    public Sprite[] img_target_object;
    public GameObject[] Level_target;
    /// <summary>
    /// Index into Cars and into every per-car array (car_name_sprite, car_price_sprite, car_price,
    /// power, speed, defence), so those arrays need at least Cars.Length entries.
    /// </summary>
    public static int carmodel;
    /// <summary>
    /// Caches the saved owned flag of carmodel, so Btn_buy does not have to read PlayerPrefs again.
    /// Every path that changes carmodel refreshes it.
    /// </summary>
    bool is_car_buyed;

    [Space(20)]
    [Header("Shop")]
    public int[] car_price;
    public Image btn_play_car;
    public Sprite[] btn_play_car_img;
    public Image btn_buy_car;
    public Sprite[] btn_buy_car_img;

    public int[] power;
    public int[] speed;
    public int[] defence;
    public Slider sliderPower, sliderspeed, sliderdefence;
    public GameObject locks;
    public Text Total_coins;

    public Toggle toggle_sound;
    public Sprite music;
    public Image img;


    private void Start()
    {
        StartCoroutine(Playbtn());
        // A first run has no saved value, so it starts with one open level.
        if (!PlayerPrefs.HasKey("Total_unlock_levels"))
        {
            PlayerPrefs.SetInt("Total_unlock_levels", 1);
        }
        total_level_unlock = PlayerPrefs.GetInt("Total_unlock_levels");

        for (int i = 0; i < Text_levelno.Length; i++)
        {
            // Labels are numbered across pages: with 12 buttons on page 2, button 0 reads 25.
            Text_levelno[i].text = "" + (i + 1 + (portion_no * Text_levelno.Length));

            // Level number n is open when n <= total_level_unlock. With 5 unlocked, indexes 0 to 4
            // (levels 1 to 5) show numbers and the rest show locks.
            if ((portion_no * Text_levelno.Length) + i >= total_level_unlock)
            {
                lock_[i].SetActive(true);
                Text_levelno[i].gameObject.SetActive(false);
            }
            else
            {
                lock_[i].SetActive(false);
                Text_levelno[i].gameObject.SetActive(true);
            }
        }
        // Car 0 is marked owned on every Start, so it can always be played without buying.
        PlayerPrefs.SetInt("is_car_buyed" + 0, 1);

        //for car gui && Shop
        if (PlayerPrefs.GetInt("is_car_buyed" + carmodel) == 0)
        {
            is_car_buyed = false;
            btn_play_car.sprite = btn_play_car_img[1];
            btn_buy_car.sprite = btn_buy_car_img[0];
            car_price_img.sprite = car_price_sprite[carmodel];
        }
        else
        {
            is_car_buyed = true;
            btn_play_car.sprite = btn_play_car_img[0];
            btn_buy_car.sprite = btn_buy_car_img[1];
            // Owned cars other than car 0 show sprite 6 in place of a price.
            car_price_img.sprite = car_price_sprite[carmodel > 0 ? 6 : 0];
        }
        Total_coins.text = "" + PlayerPrefs.GetInt("total_coin");
        sliderPower.value = power[carmodel];
        sliderspeed.value = speed[carmodel];
        sliderdefence.value = defence[carmodel];
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    IEnumerator Playbtn()
    {
        yield return new WaitForSeconds(0.5f);
    }
    public void btn_leveltomainmenu()
    {
    }
    public void btn_shoptomainmenu()
    {
    }
    void Awake()
    {
        if (enabled)
        {

        }
    }
    public void Btn_Next_level()
    {
        // Caps the page at 10, which keeps level_slider.value within 0 to 1 (10 × 0.1).
        if (portion_no < 10)
        {

            portion_no++;
        }
        // Each page moves the slider a tenth: page 3 gives 0.3.
        level_slider.value = portion_no * 0.1f;

        for (int i = 0; i < Text_levelno.Length; i++)
        {
            Text_levelno[i].text = "" + (i + 1 + (portion_no * Text_levelno.Length));

            // As in Start, a locked level shows its lock and an open one its number.
            if ((portion_no * Text_levelno.Length) + i >= total_level_unlock)
            {
                lock_[i].SetActive(true);
                Text_levelno[i].gameObject.SetActive(false);
            }
            else
            {
                lock_[i].SetActive(false);
                Text_levelno[i].gameObject.SetActive(true);
            }
        }
    }
    public void Btn_Back_level()
    {
        if (portion_no > 0)
        {
            portion_no--;
        }
        level_slider.value = portion_no * 0.1f;

        for (int i = 0; i < Text_levelno.Length; i++)
        {
            Text_levelno[i].text = "" + (i + 1 + (portion_no * Text_levelno.Length));

            if ((portion_no * Text_levelno.Length) + i >= total_level_unlock)
            {
                lock_[i].SetActive(true);
                Text_levelno[i].gameObject.SetActive(false);
            }
            else
            {
                lock_[i].SetActive(false);
                Text_levelno[i].gameObject.SetActive(true);
            }
        }
    }
    public void Btn_m_play()
    {
    }
    public void Level_nmbr(int levelnmbr)
    {

    }
    IEnumerator lackofmoneys()
    {
        yield return new WaitForSeconds(1);
    }
    public void Btn_car_next()
    {
        // Wraps around, so the car after the last one is car 0.
        if (carmodel < Cars.Length - 1)
        {
            carmodel++;
        }
        else
        {
            carmodel = 0;
        }
        car_name_img.sprite = car_name_sprite[carmodel];
        sliderPower.value = power[carmodel];
        sliderspeed.value = speed[carmodel];
        sliderdefence.value = defence[carmodel];

        //GUI car
        if (PlayerPrefs.GetInt("is_car_buyed" + carmodel) == 0)
        {
            is_car_buyed = false;
            btn_play_car.sprite = btn_play_car_img[1];
            btn_buy_car.sprite = btn_buy_car_img[0];
            car_price_img.sprite = car_price_sprite[carmodel];
            locks.SetActive(true);
        }
        else
        {
            is_car_buyed = true;
            btn_play_car.sprite = btn_play_car_img[0];
            btn_buy_car.sprite = btn_buy_car_img[1];
            // Owned cars show sprite 6 in place of a price, so car_price_sprite needs at least 7
            // entries; car 0 keeps its own sprite 0, as in Btn_car_back.
            car_price_img.sprite = car_price_sprite[carmodel > 0 ? 6 : 0];
            locks.SetActive(false);
        }
    }
    public void Btn_car_back()
    {
        if (carmodel > 0)
        {
            carmodel--;
        }
        else
        {
            // Stepping back from car 0 wraps to the last car.
            carmodel = Cars.Length - 1;
        }

        car_name_img.sprite = car_name_sprite[carmodel];
        car_price_img.sprite = car_price_sprite[carmodel];
        sliderPower.value = power[carmodel];
        sliderspeed.value = speed[carmodel];
        sliderdefence.value = defence[carmodel];
    
        //GUI car
        if (PlayerPrefs.GetInt("is_car_buyed" + carmodel) == 0)
        {
            is_car_buyed = false;
            btn_play_car.sprite = btn_play_car_img[1];
            btn_buy_car.sprite = btn_buy_car_img[0];
            car_price_img.sprite = car_price_sprite[carmodel];
            locks.SetActive(true);
        }
        else
        {
            is_car_buyed = true;
            btn_play_car.sprite = btn_play_car_img[0];
            btn_buy_car.sprite = btn_buy_car_img[1];
            if (carmodel > 0)
            {
                car_price_img.sprite = car_price_sprite[6];
            }
            else
            {
                car_price_img.sprite = car_price_sprite[0];
            }
            locks.SetActive(false);
        }
    }
    public void Btn_buy()
    {
        Total_coins.text = "" + PlayerPrefs.GetInt("total_coin");
        if (!is_car_buyed)
        {
            // The balance must be strictly greater than the price: with 500 coins and a price of
            // 500, the branch goes to lackofmoneys instead.
            if (PlayerPrefs.GetInt("total_coin") > car_price[carmodel])
            {
                int tempcoin = PlayerPrefs.GetInt("total_coin") - car_price[carmodel];
                PlayerPrefs.SetInt("total_coin", tempcoin);
                Total_coins.text = "" + PlayerPrefs.GetInt("total_coin");
                car_price_img.sprite = car_price_sprite[6];
                //GUI
                is_car_buyed = true;
                btn_play_car.sprite = btn_play_car_img[0];
                btn_buy_car.sprite = btn_buy_car_img[1];
                locks.SetActive(false);
                // The owned flag is saved last. Later visits to this car, through Start or the car
                // buttons, read it and show it as owned.
                PlayerPrefs.SetInt("is_car_buyed" + carmodel, 1);
            }
            else
            {
                StartCoroutine(lackofmoneys());
            }
        }
    }
    /// <summary>
    /// Sets the global listener volume, so the toggle mutes or restores all audio at once.
    /// </summary>
    public void soundonoff()
    {
        if (toggle_sound.isOn)
        {
            AudioListener.volume = 1;

        }
        else
        {
            AudioListener.volume = 0;
        }
    }
}
