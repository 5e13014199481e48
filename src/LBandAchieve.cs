/*
 * Links menu buttons to Google Play Games sign-in, leaderboard and achievements, and to ad calls
 * on CarAds. When the stored 'adds' boolean is true, adremoveObj is hidden and the banner and
 * interstitial calls guarded by it are skipped. Sign-in state is mirrored in G_plusText's label
 * and the static MenuPanel.gplus flag, which G_btn_process toggles. AchiveUpdate reports every
 * coin-threshold achievement the current total has reached.
 */
using UnityEngine;
using GooglePlayGames;
using System;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;
using Scripts.StoreAndRetrive;

public class LBandAchieve : MonoBehaviour
{

    public Text G_plusText;
    public GameObject adremoveObj;
    // Use this for initialization
    void Awake()
    {
        // Awake runs before Start, so the one-second delay lets Start activate the Play Games
        // platform before sign-in is tried.
        Invoke("loginGP",1f);
        
        
    }
    void Start()
    {
        

        if (SetAndGetAutoData.getBoolean("adds"))
        {
            adremoveObj.SetActive(false);
        }
        // Uses the default client configuration. InitializeInstance must come before Activate for
        // the platform to use it.
        var config = new PlayGamesClientConfiguration.Builder().Build();
        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        if (!SetAndGetAutoData.getBoolean("adds"))
        {
            CarAds.Instance.bannerAds();
        }

    }
    public void loginGP()
    {
        // Only a successful sign-in changes the label to LogOut. On failure the label keeps its
        // old text, which G_btn_process reads to choose between signing in and signing out.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                G_plusText.text = "LogOut";
                Scripts.UI_Scripts.MenuPanel.gplus = true;
            }
        });
    }
    public void openInterial()
    {

        if (!SetAndGetAutoData.getBoolean("adds"))
        {
            CarAds.Instance.showInt();
        }
    }
    public void OffBannerAds()
    {
        // The banner is turned off even when ads were removed; only the interstitial waits on the
        // 'adds' check.
        CarAds.Instance.disableBanner();
        if (!SetAndGetAutoData.getBoolean("adds"))
        {
            CarAds.Instance.showInt();
        }
    }


    public void Nativeopen()
    {
        if (!SetAndGetAutoData.getBoolean("adds"))
        {
            
        }
    }
    public void nativeAdsOff()
    {
        Debug.Log("hello off");
        CarAds.Instance.disableBanner();
    }

    public void G_btn_process()
    {

        // The button label stands for sign-in state. Exactly LogIn starts sign-in; any other text,
        // LogOut included, signs out and resets the label.
        if (G_plusText.text.Equals("LogIn"))
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    G_plusText.text = "LogOut";
                    Scripts.UI_Scripts.MenuPanel.gplus = true;
                    Debug.Log("Success");
                }
            });
        }
        else
        {
            G_plusText.text = "LogIn";
            Scripts.UI_Scripts.MenuPanel.gplus = false;
            // Sign-out calls PlayGamesPlatform.Instance directly, while sign-in goes through the
            // Social API that Activate pointed at Play Games.
            PlayGamesPlatform.Instance.SignOut();
        }

    }

    void Update()
    {
    }

    public void leaderUpdated()
    {
        // Reports the total coin count as the score. The callback opens the leaderboard whether or
        // not the report succeeded.
        Social.ReportScore(Wallet.totlal_coins, "YOUR_LEADERBOARD_ID", (bool success) =>
        {

            Social.ShowLeaderboardUI();
                   
        });
    }

    public void leaderShow()
    {
        Social.ShowLeaderboardUI();
    }

    public void achieve()
    {
        Social.ShowAchievementsUI();
    }

    public void AchiveUpdate()
    {
        // Each threshold is checked on its own, so one call reports every achievement already
        // reached. For example, 2500 coins reports the six at 1, 400, 900, 1500, 1800 and 2300.
        // Progress 100.0 marks each as complete, and the callbacks only log.
        if (Wallet.totlal_coins >= 1)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NEW_DELHI", 100.0, (bool success) =>
    {
        if (success)
        {
             Debug.Log("Delhi completed Chennai Unlocked");
        }

    });
        }

        // The thresholds are not listed in ascending order (900 before 400). That has no effect,
        // since no check depends on another.
        if (Wallet.totlal_coins >= 900)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BENGALURU", 100.0, (bool success) =>
    {
        if (success)
        {
            Debug.Log("bangalore Unlocked");
        }

    });
        }

        if (Wallet.totlal_coins >= 400)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEIJING", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log(" china beijing Unlocked");
        }

     });
        }

        if (Wallet.totlal_coins >= 1500)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_JINGZHOU", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("china jingzhou Unlocked");
         }

     });
        }

        if (Wallet.totlal_coins >= 1800)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_JINGZHOUBILIN", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("china jingzhou Unlocked");
         }

     });
        }

        if (Wallet.totlal_coins >= 2300)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_TOKYO", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("japan tokyo Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 2700)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_YOKOSUKASHI", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("japan tokyo Unlocked");
         }

     });
        }

        if (Wallet.totlal_coins >= 3000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_JAKARTA", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("indonesia jakrata Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 3300)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BANDUNG", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("indonesia bandung Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 3700)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BANGKOK", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("thailabnd bangkok Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 4100)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PATTAYA", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("thailand pattya Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 4500)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_KUALALUMPUR", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("malaysia kualalumpur Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 5000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_SELANGOR", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("malaysia selangor Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 5500)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PARIS", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("france paris Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 6000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_VERSAILLES", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("france versaliis Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 6500)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_LONDON", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("uk london Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 7000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_WILTSHIRE", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("uk wiltshire Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 7500)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_NEW_YORK", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("usa newyork Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 8000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CALIFORNIA", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("usa california Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 8500)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CUCUTA", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("colombia cucuta Unlocked");
         }

     });
        }
        if (Wallet.totlal_coins >= 9000)
        {
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CANO_CRISTALES", 100.0, (bool success) =>
     {
         if (success)
         {
             Debug.Log("colombia canocristales Unlocked");
         }

     });
        }
        
    }
    public void PlayReward()
    {
                 
            // Plays the rewarded video without the 'adds' check used for banner and interstitial
            // ads.
            CarAds.Instance.videads();
            
        
    }

}
