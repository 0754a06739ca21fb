/*
 * A shop entry for one trick. SetItem shows its name, description, price from GameData, lock
 * state, and an icon picked by ID. SelectItem either buys a locked trick with coins, or loads an
 * owned one into the player and closes the list.
 */
using UnityEngine;

public class TrickItem : ShopItem
{

    public int connectedID;

    public UILabel tuckName;
    public UILabel tuckDesc;
    public UISprite tuckIcon;
    public GameObject lockIcon;

    public UISprite tuckNameBG;
    public UILabel tuckPrice;

    public void SetItem(int connectedID, string name, string desc, byte state)
    {
        this.connectedID = connectedID;
        tuckName.text = name;
        tuckDesc.text = desc;

        price = GameData.instance.GetTuckPrice(this.connectedID);
        tuckPrice.text = price + "";

        // Locked tricks get a lighter grey description and owned ones a darker grey. The name
        // frame is set only for owned tricks, and it is highlighted for the current trick.
        if (GameData.instance.CheckHasTuck(this.connectedID) == false)
        {
            lockIcon.SetActive(true);
            tuckDesc.color = new Color32(148, 148, 148, 255);
        }
        else
        {
            lockIcon.SetActive(false);
            tuckDesc.color = new Color32(74, 74, 74, 255);
            if (GameConfig.instance.currentTuckID == connectedID)
            {
                tuckNameBG.spriteName = "chonnv";
            }
            else tuckNameBG.spriteName = "ten-trick";
        }

        // IDs 0 to 21 have icons, and 14–15, 16–17, 18–19 and 20–21 each share one. Any other ID
        // leaves the sprite name empty.
        string spriteName = string.Empty;
        switch (connectedID)
        {
            case 0: spriteName = "fontflip";
                break;
            case 1:
                spriteName = "Fontflip-Pike";
                break;
            case 2:
                spriteName = "Reverse-fontflip";
                break;
            case 3:
                spriteName = "Reverse fontflip pike";
                break;
            case 4:
                spriteName = "backflip";
                break;
            case 5:
                spriteName = "Backflip-Pike";
                break;
            case 6:
                spriteName = "layout-backflip";
                break;
            case 7:
                spriteName = "Reverse-backflip";
                break;
            case 8:
                spriteName = "Reverse-backflip-pike";
                break;
            case 9:
                spriteName = "xout";
                break;
            case 10:
                spriteName = "grab";
                break;
            case 11:
                spriteName = "candle";
                break;
            case 12:
                spriteName = "strainght-dive";
                break;
            case 13:
                spriteName = "bomb";
                break;
            case 14: spriteName = "gainer";
                break;
            case 15: spriteName = "gainer";
                break;
            case 16: spriteName = "reverse-gainer";
                break;
            case 17: spriteName = "reverse-gainer";
                break;
            case 18: spriteName = "rusian";
                break;
            case 19: spriteName = "rusian";
                break;
            case 20: spriteName = "reverse-rusian";
                break;
            case 21: spriteName = "reverse-rusian";
                break;
        }
        tuckIcon.spriteName = spriteName;
        tuckIcon.MakePixelPerfect();
    }


    /// <summary>
    /// Buying needs enough coins. On success it unlocks the trick and shows it as owned but does
    /// not load it; a second selection does that. Without enough coins nothing happens.
    /// </summary>
    public void SelectItem()
    {
        if (GameData.instance.CheckHasTuck(connectedID) == false)
        {
            if (GameData.instance.PlayerCoin >= price)
            {
                GameData.instance.PlayerCoin -= price;
                GameData.instance.UnlockTuck(connectedID);
                lockIcon.SetActive(false);
                tuckDesc.color = new Color32(74, 74, 74, 255);
            }

        }
        else
        {
            GameplayController.instance.LoadPlayerTuck(connectedID);
            GameplayController.instance.IngameUI.HideTrickList();
        }
    }
}
