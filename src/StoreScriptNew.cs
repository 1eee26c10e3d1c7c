/*
 * Routes each store button name to one action: loading the menu scene, or passing a fixed product
 * number to the shared purchaser.
 */
using UnityEngine;

    public class StoreScriptNew : MonoBehaviour
    {
        void Start()
        {
        }
        void Update()
        {
            
        }
        /// <summary>
        /// Expects the exact, case-sensitive button name; a name that matches no check, or null,
        /// does nothing.
        /// </summary>
        public void ButtonActions(string ClickedBtn)
        {
            if (ClickedBtn == "Back")
            {
                Application.LoadLevel("MenuNew");
            }
            if (ClickedBtn == "NoAds")
            {
                Purchaser.Instance.BuyProductID(0);
            }
            // Pack numbers do not follow pack order: packs 1 to 4 use 4 to 7, packs 5 to 7 use 1
            // to 3, and 0 is ad removal.
            if (ClickedBtn == "Pack1")
            {
                Purchaser.Instance.BuyProductID(4);
            }
            if (ClickedBtn == "Pack2")
            {
                Purchaser.Instance.BuyProductID(5);
            }
            if (ClickedBtn == "Pack3")
            {
                Purchaser.Instance.BuyProductID(6);
            }
            if (ClickedBtn == "Pack4")
            {
                Purchaser.Instance.BuyProductID(7);
            }
            if (ClickedBtn == "Pack5")
            {
                Purchaser.Instance.BuyProductID(1);
            }
            if (ClickedBtn == "Pack6")
            {
                Purchaser.Instance.BuyProductID(2);
            }
            if (ClickedBtn == "Pack7")
            {
                Purchaser.Instance.BuyProductID(3);
            }
        }
    }
