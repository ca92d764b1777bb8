/*
 * Runs a cookie clicker: every sixth click on the cookie pays out a batch of cookies scaled by
 * bought upgrades and prestige level. Cookies buy upgrades, while prestige clears cookies and
 * upgrades but raises the payout multiplier. Update rewrites every label each frame from the
 * fields, so the click handlers only change fields. Cookies, upgrades, prestiges and clicks are
 * loaded from PlayerPrefs in Start and saved on quit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Game : MonoBehaviour
{
    public GameObject suprButton;

    public Text text;
    public Image cookie;
    private int cookies;
    
    private int upgrade;
    public Text cookietext;

    public Text upgradetext;
    private int upgradeprice = 50;

    public Text kliknutitext;
    private int zbyvakliknuti = 6;

    public GameObject prestigebutton;
    private int pocetprestige;
    public Text prestigetext;
    private int cenaprestige = 200;

    public Text statistiky;
    private int pocetkliknuti = 0;

    private Vector3 cookieposition;

    public void Start()
    {
        cookies = PlayerPrefs.GetInt("cookies");
        upgrade = PlayerPrefs.GetInt("upgrades");
        pocetprestige = PlayerPrefs.GetInt("prestiges");
        pocetkliknuti = PlayerPrefs.GetInt("clicks");
        // Kept so OnClickResetAnimace can return the cookie here after Animace moves it.
        cookieposition = cookie.transform.position;
    }   

    public void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("cookies", cookies);
        PlayerPrefs.SetInt("upgrades", upgrade);
        PlayerPrefs.SetInt("prestiges", pocetprestige);
        PlayerPrefs.SetInt("clicks", pocetkliknuti);
        PlayerPrefs.Save();
    }

    public void Update()
    {
       text.text = "Cookies: " + cookies.ToString();
       cookietext.text = "+"+(upgrade+2).ToString();
       upgradetext.text = $"+1/click ({upgradeprice}c)";
       prestigetext.text = "Cena prestige: "+cenaprestige.ToString();
       statistiky.text = $"Počet kliknutí: {pocetkliknuti}\nPočet upgrade: {upgrade}\nPočet prestige: {pocetprestige}";
       kliknutitext.text = "Zbývá kliknutí: "+zbyvakliknuti.ToString();
    }

    public void OnClickCookie()
    {
        zbyvakliknuti -= 1;
        if(zbyvakliknuti == 0){
            // Pays for six clicks at once; with upgrade 1 and one prestige this adds
            // (2+1)*6*(2*1+1) = 54 cookies.
            cookies+=((2+upgrade)*6)*((pocetprestige*2)+1);
            zbyvakliknuti = 6;
        }
        pocetkliknuti += 1;
    }
    
    public void OnClickBuy()
    {
        if(cookies >= upgradeprice)
        {
             upgrade +=1;
             cookies -= upgradeprice;
             // Price grows by 1.2 per upgrade and is truncated: upgrade 1 gives 51.2, so 51;
             // upgrade 5 gives exactly 56.
             upgradeprice = (int)(50 + upgrade * 1.2);
        }  
    }
    public void OnClickPrestige()
    {
       if(cookies >= cenaprestige){
        cookies = 0;
        upgradeprice = 50;
        zbyvakliknuti = 6;
        upgrade = 0;
        pocetprestige += 1;
        // With one prestige this gives 400^1.25, about 1788.85, truncated to 1788.
        cenaprestige =(int) System.Math.Pow(200+(pocetprestige*200), 1.25);
       }
    }
    public void OnClickExit()
    {
        Application.Quit();
    }
    public void OnClickReset()
    {
        
        cookies = 0;
        upgradeprice = 50;
        zbyvakliknuti = 6;
        upgrade = 0;
        pocetprestige = 0;
        pocetkliknuti = 0;
        cenaprestige = 200;
        
    }

    public void OnClickRandomButton(){
      // Started by name, so the string must match the coroutine method's name.
      StartCoroutine("Animace");
    }

        public IEnumerator Animace(){
            // Moves the cookie down 5 units per step over 100 steps, 500 units in all, waiting at
            // least 0.01 seconds between steps.
            for(int i = 0; i < 100; i++){
              yield return new WaitForSeconds(0.01f);
              cookie.transform.position = new Vector2(cookie.transform.position.x , cookie.transform.position.y - 5);
            }
        }

        public void OnClickResetAnimace(){
            cookie.transform.position = cookieposition;
        }
}
