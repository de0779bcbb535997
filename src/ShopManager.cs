/*
 * Drives the shop's UI tweens and wraps calls to the Tapjoy and AdMob plugins for offers, spending
 * points and interstitial ads.
 */
using UnityEngine;
using System.Collections;


public class ShopManager : MonoBehaviour
{
  //是否在购买中
  public bool isBuyying = false;
  public UITweener loadingTweener;
  public UITweener shopTweener;
  public UITweener buyTweener;
  public UITweener sucessTweener;
  public int gold;
  public UILabel goldLab;
  //开始游戏 判断商店是否该显示
  public  bool isStart = false;

  public void ShowShop (bool isShow)
  {
    // Both panels open or close together; Play(true) runs the tweens forward and Play(false) runs
    // them back.
    shopTweener.Play (isShow);
    buyTweener.Play (isShow);
  }

  /// <summary>
  /// Must be started as a coroutine: it shows the success tween, waits two seconds of scaled game
  /// time, then plays the tween back.
  /// </summary>
  public IEnumerator ShowSucess ()
  {
    sucessTweener.Play (true);
    yield return new WaitForSeconds (2.0f);
    sucessTweener.Play (false);
  }
  public static void ShowOffers ()
  {
    // The callback handler is set before each plugin call, so plugin results go to the object
    // named TapjoyPlugin.
    TapjoyPlugin.SetCallbackHandler ("TapjoyPlugin");
    TapjoyPlugin.ShowOffers ();
  }
  public static void BuyItem(){

    TapjoyPlugin.SetCallbackHandler ("TapjoyPlugin");
    // Each purchase spends a fixed 25 points.
    TapjoyPlugin.SpendTapPoints (25);
  }
  //AD
  public static void InitAD(){
          // Set Device ID 
          AdMobAndroid.setTestDevices (new string[]{"YOUR_TEST_DEVICE_ID"});
          // Add your Admob ID here
          AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_ID");
  }
  /// <summary>
  /// Shows the interstitial requested in InitAD, so InitAD has to run first.
  /// </summary>
  public static void DisplayAD(){
          AdMobAndroid.displayInterstital ();
  }
}  
