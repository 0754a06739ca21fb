/*
 * A shop entry for one stickman character. SetItem fills it from an ID and stats: localized
 * labels, the price from GameData, an icon per ID, and text bands for difficulty, jump and
 * rotation. It then marks the entry as locked, owned or currently chosen. SelectItem buys a locked
 * stickman with coins, or spawns an owned one and closes the list.
 */
using UnityEngine;

public class StickmanItem : ShopItem {

    public int connectedID;

    public UISprite stickIconBG;
    public UISprite stickNameBG;

    public UISprite stickIcon;
    public UILabel stickName;
    public UILabel stickDesc;
    public UILabel Difficulty;
    public UILabel Jump;
    public UILabel Rotate;
    public UILabel stickPrice;
    public UILabel lbDiff;
    public UILabel lbJump;
    public UILabel lbRotate;

    public GameObject Lock;
   
    public void SetItem(int connectedID, string name, int diff, int jump, int rot, string desc)
    {
        this.connectedID = connectedID;
        stickName.text = name;
        stickDesc.text = string.Empty;
        // Language is read from the running GameplayController, so the item must be set up while
        // that controller exists.
        int language = GameplayController.instance.gConfig.Language;

        lbDiff.text = MultiLanguage.INGAME_DIFFICULTY[language] + ":";
        lbJump.text = MultiLanguage.INGAME_JUMPTYPE[language] + ":";
        lbRotate.text = MultiLanguage.INGAME_ROTATE[language] + ":";


        price = GameData.instance.GetStickmanPrice(this.connectedID);
        stickPrice.text = price + "";

        // IDs 0 to 11 have icons; any other ID keeps whatever sprite the icon already had.
        switch (this.connectedID)
        {
            case 0: stickIcon.spriteName = "simple";
                break;
            case 1:stickIcon.spriteName = "fat";
                break;
            case 2:stickIcon.spriteName = "zombie";
                break;
            case 3:stickIcon.spriteName = "female";
                break;
            case 4:stickIcon.spriteName = "bodybuilder";
                break;
            case 5:stickIcon.spriteName = "bussinessman";
                break;
            case 6:stickIcon.spriteName = "worker";
                break;
            case 7:stickIcon.spriteName = "firefighter";
                break;
            case 8:stickIcon.spriteName = "mummy";
                break;
            case 9:stickIcon.spriteName = "santa";
                break;
            case 10:stickIcon.spriteName = "farmer";
                break;
            case 11: stickIcon.spriteName = "student";
                break;

        }
        stickIcon.MakePixelPerfect();


        // diff 0, 1 and 2 map to easy, medium and hard; other values leave the label unchanged.
        switch(diff)
        {
            case 0: Difficulty.text = MultiLanguage.DIFFICULTY_EASY[language];
                break;
            case 1: Difficulty.text = MultiLanguage.DIFFICULTY_MEDIUM[language];
                break;
            case 2: Difficulty.text = MultiLanguage.DIFFICULTY_HARD[language];
                break;
        }

        // Jump values fall into three bands: below 4, above 6, and 4 to 6 inclusive. For example,
        // jump 5 shows the leaping text.
        if (jump < 4)
            Jump.text = MultiLanguage.JUMP_UNSTABLE[language];
        else if (jump > 6)
            Jump.text = MultiLanguage.JUMP_ATHLETIC[language];
        else
            Jump.text = MultiLanguage.JUMP_LEAPING[language];


        // Rotation uses the same bounds: below 4 gives the normal text, above 6 the sluggish one,
        // and 4 to 6 the fast one. For example, rot 7 is sluggish.
        if (rot < 4)
            Rotate.text = MultiLanguage.ROTATE_NORMAL[language];
        else if (rot > 6)
            Rotate.text = MultiLanguage.ROTATE_SLUGGISH[language];
        else
            Rotate.text = MultiLanguage.ROTATE_BLOODYFAST[language];

        // Locked items and owned-but-unselected items share the plain frames. Only the owned
        // stickman matching the current ID gets the highlighted frames.
        if(GameData.instance.CheckHasStickman(this.connectedID) == false)
        {
           
            stickIconBG.spriteName = "khung-nv";
            stickNameBG.spriteName = "ten-trick";
            Lock.SetActive(true);
            
        }
        else
        {
            Lock.SetActive(false);
            if (GameConfig.instance.currentStickmanID == this.connectedID)
            {
                stickIconBG.spriteName = "chonnv1";
                stickNameBG.spriteName = "chonnv";
            }
            else
            {
                stickIconBG.spriteName = "khung-nv";
                stickNameBG.spriteName = "ten-trick";
            }
        }
    }

    /// <summary>
    /// A locked stickman is only bought here; spawning it takes another selection once it is owned.
    /// </summary>
    public void SelectItem()
    {
        if (GameData.instance.CheckHasStickman(connectedID) == false)
        {
            BuyItem();
        }
        else
        {
            GameplayController.instance.SpawnNewStickman(connectedID);
            GameplayController.instance.IngameUI.HideSticksList();
        }
    }

    /// <summary>
    /// Coins are spent only when the balance covers the price; otherwise nothing happens. A
    /// purchase removes the lock icon but leaves the frames as they were.
    /// </summary>
    public void BuyItem()
    {
        if (GameData.instance.PlayerCoin >= price)
        {
            GameData.instance.PlayerCoin -= price;
            GameData.instance.UnlockStickman(connectedID);
            Lock.SetActive(false);
        }
    }
}
