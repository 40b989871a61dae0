/*
 * Runs an upgrade-and-shop screen that turns a stored star balance into twelve leveled upgrades,
 * consumable skill packs and store purchases. Start copies levels, skill counts and stars from
 * VariableSave into fields. Click handlers pick a tab or a slot, OnclickUpdate and OnclickBuy
 * spend stars and persist the result, and Update redraws level markers, the next price and its
 * description every frame from those fields. indexUpgrade is shared: OnclickUpgrade sets it to a
 * slot and OnclickShopAll to a shop item, and Update, OnclickUpdate and OnclickBuy all branch on
 * it. VariableSave.index is a step counter that several handlers advance while moving _handBow.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Every public GameObject, array and text mesh must be assigned in the Inspector. The handlers
/// call SetActive, GetComponent, SetSprite or Commit on these references with no null checks, so an
/// empty slot throws the first time its branch runs.
/// </summary>
public class UpgradeManager : MonoBehaviour
{

    /// <summary>
    /// Holds the colour setter that fade drives. Each not-enough-stars branch points it at
    /// updateColorCallback0 just before starting the coroutine, so the tween ends up writing
    /// TexhMeshStarAll's colour.
    /// </summary>
    public System.Action<Color> updateColorCallback;
    /// <summary>
    /// The four tab panels. OnclickUpgradePlayer, OnclickUpgradeBow, OnclickShop and OnclickStar
    /// each turn one of them on and the other three off, so after any of those clicks exactly one
    /// tab is visible.
    /// </summary>
    public GameObject systemUpgradePlayer;
    public GameObject systemUpgradeBow;
    public GameObject systemShop;
    /// <summary>
    /// Item-detail overlay for the shop. OnclickShopAll opens it after filling its texts and
    /// Onclickclose shuts it. None of the tab handlers touch it, so it can stay open across tab
    /// switches.
    /// </summary>
    public GameObject systemShopAll;
    public GameObject systemStarShop;
    /// <summary>
    /// Detail overlay for a single upgrade slot. OnclickUpgrade opens it after setting spriteSkill.
    /// Onclickclose hides it together with systemShopAll.
    /// </summary>
    public GameObject systemUpgradeall;

    /// <summary>
    /// Left as the scene sets them until index7, index8 and index9 in turn reach level 1. From then
    /// on Update enables each object's Collider and sets its tk2dSprite colour to opaque white
    /// every frame. Nothing in this class switches them back.
    /// </summary>
    public GameObject EffUpgradeFire;
    public GameObject EffUpgradePoison;
    public GameObject EffUpgradeIce;

    /// <summary>
    /// Level markers for each upgrade, in level order. Update turns on element k-1 once the
    /// matching level reaches k, so an array in use needs at least four elements. Example: index1 =
    /// 3 activates Upgrade1[0], [1] and [2]. Markers are only ever switched on, never off.
    /// </summary>
    public GameObject[] Upgrade1;
    public GameObject[] Upgrade2;
    public GameObject[] Upgrade3;
    public GameObject[] Upgrade4;
    public GameObject[] Upgrade5;
    public GameObject[] Upgrade6;
    public GameObject[] Upgrade7;
    public GameObject[] Upgrade8;
    public GameObject[] Upgrade9;
    public GameObject[] Upgrade10;
    public GameObject[] Upgrade11;
    public GameObject[] Upgrade12;

    /// <summary>
    /// Icons in the shop-detail overlay. OnclickShopAll shows at most one of Image[0], Image[1] and
    /// Image[2] for the chosen item, so the array needs at least three elements.
    /// </summary>
    public GameObject[] Image; //shop

    /// <summary>
    /// Update disables this object's Collider, and activates xich, on every frame in which
    /// VariableSave.key_HeroGirl equals 1. BuySuccess sets that flag.
    /// </summary>
    public GameObject Herogirl;
    /// <summary>
    /// Sprite names that OnclickUpgrade passes to spriteSkill.SetSprite, looked up by indexUpgrade.
    /// The twelve entries cover slots 0 to 11. A ButtonIndex value of 12 or more throws
    /// IndexOutOfRangeException before SetSprite is reached.
    /// </summary>
    private string[] nameUpdate = { "liliang", "chuantou", "fenliejian", "jianciluzhang", "jingzhun", "chongjiqiang", "dianran", "dujian", "jiansu", "baozha", "zhimingduyao", "bingfeng" };

    /// <summary>
    /// Level of each upgrade, from 0 to 4. Slot n of indexUpgrade drives index(n+1): slot 0 uses
    /// index1 and slot 11 uses index12. The fields are loaded in Start and stored at the end of
    /// OnclickUpdate. index1 to index3 mirror upgradePlayer1 to 3, index4 key_Wall, index6
    /// key_tower, index7 to index9 upgradeBow1 to 3, and index10 to index12 upgradeEffBow1 to 3.
    /// </summary>
    private int index1;
    private int index2;
    private int index3;
    private int index4;
    private int index5;
    private int index6;
    private int index7;
    private int index8;
    private int index9;
    private int index10;
    private int index11;
    private int index12;

    /// <summary>
    /// Working copy of VariableSave.key_Star_All. OnclickUpdate and BuySuccess reload it before
    /// changing it and store it afterwards, so stars spent directly on VariableSave by OnclickBuy
    /// are not undone.
    /// </summary>
    private int starAll;
    /// <summary>
    /// Skill-pack counts, loaded once in Start. OnclickBuy raises them and writes each one straight
    /// back to its VariableSave key. This component never reloads them after Start.
    /// </summary>
    private int skillFire;
    private int skillIce;
    private int skillRecover;

    /// <summary>
    /// Icon of the open upgrade slot, switched by name in OnclickUpgrade.
    /// </summary>
    public tk2dSprite spriteSkill;
    /// <summary>
    /// TexhMeshStarUpgrade shows the star cost of the slot's next level, and TexhMeshDES shows what
    /// that level gives. Update rewrites both every frame while a slot from 0 to 11 is selected.
    /// </summary>
    public tk2dTextMesh TexhMeshStarUpgrade;
    public tk2dTextMesh TexhMeshDES;
    /// <summary>
    /// TexhMeshNumberUSD, TexhMeshNumber and TexhMeshDESSHOP hold the price, the amount and the
    /// description of the shop item chosen in OnclickShopAll. They are written only there.
    /// </summary>
    public tk2dTextMesh TexhMeshNumberUSD;
    public tk2dTextMesh TexhMeshNumber;
    /// <summary>
    /// Shows the stored star balance, refreshed every frame by Update. Its colour briefly blinks
    /// through fade when a purchase is refused.
    /// </summary>
    public tk2dTextMesh TexhMeshStarAll;
    public tk2dTextMesh TexhMeshDESSHOP;

    /// <summary>
    /// Currently selected slot or shop item. 0 to 11 come from OnclickUpgrade, and 12 to 15 come
    /// from OnclickShopAll. Whichever handler ran last decides what Update, OnclickUpdate and
    /// OnclickBuy act on.
    /// </summary>
    private int indexUpgrade;
    public GameObject xich;
    /// <summary>
    /// Star icon in the shop overlay. OnclickShopAll shows it for items priced in stars (13 to 15)
    /// and hides it for item 12, whose price is shown as a currency amount.
    /// </summary>
    public GameObject star;

    /// <summary>
    /// Pointer object tied to VariableSave.index. Start shows it only at step 5. Handlers then move
    /// it to fixed world positions as the step advances through 6, 7, 8 and 9, and OnclickBack
    /// hides it when leaving at step 9.
    /// </summary>
    public GameObject _handBow;
    // Use this for initialization
    void Start()
    {
        // timeScale is global in Unity and survives scene loads, so whatever an earlier scene left
        // is reset here. fade relies on this, because its WaitForSeconds counts scaled time and
        // never finishes at a scale of 0.
        Time.timeScale = 1;
        // Each stored value is copied once. From here on the handlers work on the fields, and only
        // OnclickUpdate, OnclickBuy and BuySuccess push changes back to VariableSave.
        skillIce = VariableSave.key_skillIce;
        skillRecover = VariableSave.key_SkillRecover;
        skillFire = VariableSave.key_skillFire;
        index12 = VariableSave.upgradeEffBow3;
        index11 = VariableSave.upgradeEffBow2;
        index10 = VariableSave.upgradeEffBow1;
        index9 = VariableSave.upgradeBow3;
        index8 = VariableSave.upgradeBow2;
        index7 = VariableSave.upgradeBow1;
        index6 = VariableSave.key_tower;
        index4 = VariableSave.key_Wall;
        index3 = VariableSave.upgradePlayer3;
        index2 = VariableSave.upgradePlayer2;
        index1 = VariableSave.upgradePlayer1;
        starAll = VariableSave.key_Star_All;
        // The pointer appears only at step 5 when 3 stars are available, which is the price of
        // slot 0 at level 0, the one purchase that advances step 7 in OnclickUpdate. Example: with
        // 2 stars it stays hidden even at step 5.
        if (VariableSave.index == 5 && starAll >= 3)
        {
            _handBow.SetActive(true);
        }
        else
            _handBow.SetActive(false);
    }
    // Update is called once per frame
    void Update()
    {
        // Checked every frame, so a hero purchase completed through BuySuccess takes effect on the
        // next frame without reloading the scene. If the flag has any other value, nothing is
        // reverted.
        if (VariableSave.key_HeroGirl == 1)
        {
            Herogirl.gameObject.GetComponent<Collider>().enabled = false;
            xich.SetActive(true);
        }

        // Reads VariableSave rather than starAll, so the counter also follows OnclickBuy, which
        // spends from VariableSave without touching starAll. Commit pushes the new text into the
        // tk2d mesh.
        TexhMeshStarAll.text = VariableSave.key_Star_All.ToString();
        TexhMeshStarAll.Commit();


        // Markers are rebuilt from the level fields each frame, so a successful OnclickUpdate
        // shows on the next frame with no explicit refresh. The >= tests are independent and
        // cumulative: level 3 passes the tests for 1, 2 and 3 but not 4.
        if (index1 >= 1)
        {
            Upgrade1[0].SetActive(true);
        }
        if (index1 >= 2)
        {
            Upgrade1[1].SetActive(true);
        }
        if (index1 >= 3)
        {
            Upgrade1[2].SetActive(true);
        }
        if (index1 >= 4)
        {
            Upgrade1[3].SetActive(true);
        }



        // Same cumulative marker pattern for slot 1, whose level is in index2.
        if (index2 >= 1)
        {
            Upgrade2[0].SetActive(true);
        }
        if (index2 >= 2)
        {
            Upgrade2[1].SetActive(true);
        }
        if (index2 >= 3)
        {
            Upgrade2[2].SetActive(true);
        }
        if (index2 >= 4)
        {
            Upgrade2[3].SetActive(true);
        }



        // Slot 2 markers, driven by index3, which is stored as upgradePlayer3.
        if (index3 >= 1)
        {
            Upgrade3[0].SetActive(true);
        }
        if (index3 >= 2)
        {
            Upgrade3[1].SetActive(true);
        }
        if (index3 >= 3)
        {
            Upgrade3[2].SetActive(true);
        }
        if (index3 >= 4)
        {
            Upgrade3[3].SetActive(true);
        }

        // Slot 3 keeps its level in index4, which is persisted as key_Wall.
        if (index4 >= 1)
        {
            Upgrade4[0].SetActive(true);
        }
        if (index4 >= 2)
        {
            Upgrade4[1].SetActive(true);
        }
        if (index4 >= 3)
        {
            Upgrade4[2].SetActive(true);
        }
        if (index4 >= 4)
        {
            Upgrade4[3].SetActive(true);
        }

        // Slot 5 keeps its level in index6, persisted as key_tower. Its markers are in Upgrade6.
        if (index6 >= 1)
        {
            Upgrade6[0].SetActive(true);
        }
        if (index6 >= 2)
        {
            Upgrade6[1].SetActive(true);
        }
        if (index6 >= 3)
        {
            Upgrade6[2].SetActive(true);
        }
        if (index6 >= 4)
        {
            Upgrade6[3].SetActive(true);
        }
        // Besides the first marker, reaching level 1 in index7 enables EffUpgradeFire's Collider
        // and draws its sprite at full opaque white. Both are reapplied every frame while the
        // level stays at 1 or above.
        if (index7 >= 1)
        {
            Upgrade7[0].SetActive(true);
            EffUpgradeFire.GetComponent<Collider>().enabled = true;
            EffUpgradeFire.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        }
        if (index7 >= 2)
        {
            Upgrade7[1].SetActive(true);
        }
        if (index7 >= 3)
        {
            Upgrade7[2].SetActive(true);
        }
        if (index7 >= 4)
        {
            Upgrade7[3].SetActive(true);
        }

        // index8 at level 1 or more does the same for EffUpgradePoison.
        if (index8 >= 1)
        {
            Upgrade8[0].SetActive(true);
            EffUpgradePoison.GetComponent<Collider>().enabled = true;
            EffUpgradePoison.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
        if (index8 >= 2)
        {
            Upgrade8[1].SetActive(true);
        }
        if (index8 >= 3)
        {
            Upgrade8[2].SetActive(true);
        }
        if (index8 >= 4)
        {
            Upgrade8[3].SetActive(true);
        }

        // index9 at level 1 or more does the same for EffUpgradeIce.
        if (index9 >= 1)
        {
            Upgrade9[0].SetActive(true);
            EffUpgradeIce.GetComponent<Collider>().enabled = true;
            EffUpgradeIce.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);
        }
        if (index9 >= 2)
        {
            Upgrade9[1].SetActive(true);
        }
        if (index9 >= 3)
        {
            Upgrade9[2].SetActive(true);
        }
        if (index9 >= 4)
        {
            Upgrade9[3].SetActive(true);
        }


        // index10 to index12 only drive their markers. No other object here depends on them.
        if (index10 >= 1)
        {
            Upgrade10[0].SetActive(true);
        }
        if (index10 >= 2)
        {
            Upgrade10[1].SetActive(true);
        }
        if (index10 >= 3)
        {
            Upgrade10[2].SetActive(true);
        }
        if (index10 >= 4)
        {
            Upgrade10[3].SetActive(true);
        }

        if (index11 >= 1)
        {
            Upgrade11[0].SetActive(true);
        }
        if (index11 >= 2)
        {
            Upgrade11[1].SetActive(true);
        }
        if (index11 >= 3)
        {
            Upgrade11[2].SetActive(true);
        }
        if (index11 >= 4)
        {
            Upgrade11[3].SetActive(true);
        }

        if (index12 >= 1)
        {
            Upgrade12[0].SetActive(true);
        }
        if (index12 >= 2)
        {
            Upgrade12[1].SetActive(true);
        }
        if (index12 >= 3)
        {
            Upgrade12[2].SetActive(true);
        }
        if (index12 >= 4)
        {
            Upgrade12[3].SetActive(true);
        }


        // Shows the price and effect of the next purchase for the open slot. The inner switch on
        // the slot's current level picks the cost of buying level+1. Example: slot 0 at level 2
        // shows "9", which is exactly what OnclickUpdate charges when index1 is 2. Values such as
        // 12 to 15, set by OnclickShopAll, reach default and leave both texts unchanged.
        switch (indexUpgrade)
        {
            case 0:
                // Slot 0 costs climb 3, 6, 9, 12. Each figure must match the charge in the same
                // case of OnclickUpdate, or the shown price and the amount taken will differ.
                switch (index1)
                {
                    case 0:
                        TexhMeshStarUpgrade.text = "3";
                        TexhMeshStarUpgrade.Commit();

                        // The Vietnamese text is chosen only when the device language is
                        // Vietnamese. Every other language falls to the English text, and both
                        // paths share the Commit that follows.
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 20% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Increase 20% normal damage";

                        TexhMeshDES.Commit();
                        break;
                    case 1:
                        TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 40% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Increase 40% normal damage";
                        TexhMeshDES.Commit();
                        break;
                    case 2:
                        TexhMeshStarUpgrade.text = "9"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 65% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Increase 65% normal damage";
                        TexhMeshDES.Commit();
                        break;
                    case 3:
                        TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 100% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Increase 100% normal damage";
                        TexhMeshDES.Commit();
                        break;
                    // Maxed slot: the cost reads 0 and the description is emptied. This matches
                    // OnclickUpdate, where a level of 4 falls to default and charges nothing.
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 1:
                // Slot 1 costs run 6, 9, 12, 15, matching the OnclickUpdate checks for index2.
                switch (index2)
                {
                    case 0: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "5% co hoi x3 sat thuong khi ban vao dau";
                        }
                        else
                            TexhMeshDES.text = "5% chance to x3 damage when shot in the head";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "9"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "7% co hoi x3 sat thuong khi ban vao dau";
                        }
                        else
                            TexhMeshDES.text = "7% chance to x3 damage when shot in the head";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "10% co hoi x3 sat thuong khi ban vao dau";
                        }
                        else
                            TexhMeshDES.text = "10% chance to x3 damage when shot in the head";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "15"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "15% co hoi x3 sat thuong khi ban vao dau";
                        }
                        else
                            TexhMeshDES.text = "15% chance to x3 damage when shot in the head";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 2:
                // Slot 2 costs double each step from 6 (6, 12, 18, 24) and must stay in line with
                // the index3 branch of OnclickUpdate.
                switch (index3)
                {
                    case 0: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Ban ra 2 mui ten, nhung bi giam 50% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Shoot 2 arrows but decrease 50% damage";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Ban ra 2 mui ten, nhung bi giam 35% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Shoot 2 arrows but decrease 35% damage";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Ban ra 3 mui ten, nhung bi giam 25% sat thuong";
                        }
                        else
                            TexhMeshDES.text = "Shoot 3 arrows but decrease 25% damage";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "24"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Ban ra 3 mui ten voi sat thuong chuan";
                        }
                        else
                            TexhMeshDES.text = "Shoot 3 arrows";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 3:
                // Slot 3 shows index4's ladder of 3, 6, 9, 12.
                switch (index4)
                {
                    case 0: TexhMeshStarUpgrade.text = "3"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 1000 mau cua rao chan va phan lai 100 sat thuong moi khi bi tan cong";
                        }
                        else
                            TexhMeshDES.text = "Increase 1000 barrier health and make 100 reflect damage to monster each attack";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 2000 mau cua rao chan va phan lai 150 sat thuong moi khi bi tan cong";
                        }
                        else
                            TexhMeshDES.text = "Increase 2000 barrier health and make 150 reflect damage to monster each attack";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "9"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 3000 mau cua rao chan va phan lai 200 sat thuong moi khi bi tan cong";
                        }
                        else
                            TexhMeshDES.text = "Increase 3000 barrier health and make 200 reflect damage to monster each attack";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 4000 mau cua rao chan va phan lai 300 sat thuong moi khi bi tan cong";
                        }
                        else
                            TexhMeshDES.text = "Increase 4000 barrier health and make 300 reflect damage to monster each attack";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 4:
                break;
            case 5:
                // Slot 5 is read from index6, with the same 3, 6, 9, 12 ladder as slots 0 and 3.
                switch (index6)
                {
                    case 0: TexhMeshStarUpgrade.text = "3"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang mau thanh len 500";
                        }
                        else
                            TexhMeshDES.text = "Increase 500 castle health";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang mau thanh len 1000";
                        }
                        else
                            TexhMeshDES.text = "Increase 1000 castle health";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "9"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang mau thanh len 1500";
                        }
                        else
                            TexhMeshDES.text = "Increase 1500 castle health";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang mau thanh len 2000";
                        }
                        else
                            TexhMeshDES.text = "Increase 2000 castle health";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 6:
                // Slot 6 (index7) jumps from 6 to 12 at level 2 and ends at 18. OnclickUpdate
                // charges the same amounts.
                switch (index7)
                {
                    case 0: TexhMeshStarUpgrade.text = "3"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 100 sat thuong bong sau moi 2s";
                        }
                        else
                            TexhMeshDES.text = "Cause 100 burn damage each 2 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 150 sat thuong bong sau moi 2s";
                        }
                        else
                            TexhMeshDES.text = "Cause 150 burn damage each 2 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 200 sat thuong bong sau moi 2s";
                        }
                        else
                            TexhMeshDES.text = "Cause 200 burn damage each 2 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 250 sat thuong bong sau moi 1s";
                        }
                        else
                            TexhMeshDES.text = "Cause 250 burn damage each 1 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 7:
                // Slot 7 (index8) uses the 3, 6, 12, 18 ladder shared with slots 6 and 8.
                switch (index8)
                {
                    case 0: TexhMeshStarUpgrade.text = "3"; TexhMeshStarUpgrade.Commit();
                        
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 80 sat thuong doc sau moi 1s";
                        }
                        else TexhMeshDES.text = "Cause 80 poison damage each 1 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 120 sat thuong doc sau moi 1s";
                        }
                        else TexhMeshDES.text = "Cause 120 poison damage each 1 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 160 sat thuong doc sau moi 1s";
                        }
                        else TexhMeshDES.text = "Cause 160 poison damage each 1 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay 200 sat thuong doc sau moi 1s";
                        }
                        else TexhMeshDES.text = "Cause 200 poison damage each 1 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 8:
                // Slot 8 (index9), again 3, 6, 12, 18.
                switch (index9)
                {
                    case 0: TexhMeshStarUpgrade.text = "3"; TexhMeshStarUpgrade.Commit();
                        
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Lam cham 20% toc do di chuyen trong 2s";
                        }
                        else TexhMeshDES.text = "Slow 20% speed move in 2 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Lam cham 30% toc do di chuyen trong 3s";
                        }
                        else TexhMeshDES.text = "Slow 30% speed move in 3 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Lam cham 40% toc do di chuyen trong 3s";
                        }
                        else TexhMeshDES.text = "Slow 40% speed move in 3 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Lam cham 50% toc do di chuyen trong 4s";
                        }
                        else TexhMeshDES.text = "Slow 50% speed move in 4 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 9:
                // Slots 9 to 11 (index10 to index12) all cost 6, 12, 18, 24.
                switch (index10)
                {
                    case 0: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay no khi va cham, gay 100 sat thuong xung quanh";
                        }
                        else TexhMeshDES.text = "Create an explosion causing 100 damage to monster within range effect";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay no khi va cham, gay 150 sat thuong xung quanh";
                        }
                        else TexhMeshDES.text = "Create an explosion causing 150 damage to monster within range effect";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay no khi va cham, gay 250 sat thuong xung quanh";
                        }
                        else TexhMeshDES.text = "Create an explosion causing 250 damage to monster within range effect";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "24"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Gay no khi va cham, gay 400 sat thuong xung quanh";
                        }
                        else TexhMeshDES.text = "Create an explosion causing 400 damage to monster within range effect";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 10:
                switch (index11)
                {
                    case 0: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 50 sat thuong, cong don 10% sat thuong doc trong 2s";
                        }
                        else TexhMeshDES.text = "Increase 50 damage, bonus 10% poison damage in 2 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 70 sat thuong, cong don 15% sat thuong doc trong 2s";
                        }
                        else TexhMeshDES.text = "Increase 70 damage, bonus 15% poison damage in 2 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 2: TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 100 sat thuong, cong don 20% sat thuong doc trong 3s";
                        }
                        else TexhMeshDES.text = "Increase 100 damage, bonus 20% poison damage in 3 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "24"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "Tang 150 sat thuong, cong don 20% sat thuong doc trong 5s";
                        }
                        else TexhMeshDES.text = "Increase 150 damage, bonus 20% poison damage in 5 seconds";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            case 11:
                // Slot 11 is the last entry in nameUpdate and the highest slot this switch
                // handles.
                switch (index12)
                {
                    case 0: TexhMeshStarUpgrade.text = "6"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "20% co hoi dong bang quai vat trong 4s sau do gay ra 1000 sat thuong len quai vat";
                        }
                        else TexhMeshDES.text = "20% chance to freeze monsters in 4s then cause 1000 damage";
                        TexhMeshDES.Commit();
                        break;
                    case 1: TexhMeshStarUpgrade.text = "12"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "20% co hoi dong bang quai vat trong 4s sau do gay ra 2000 sat thuong len quai vat";
                        }
                        else TexhMeshDES.text = "20% chance to freeze monsters in 4s then cause 2000 damage";
                        TexhMeshDES.Commit();
                        break;
                    // In this case the description is set before the cost text. Both are committed
                    // before the break, so what is drawn is the same as in the neighbouring cases.
                    case 2:
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "20% co hoi dong bang quai vat trong 4s sau do gay ra 3000 sat thuong len quai vat";
                        }
                        else TexhMeshDES.text = "20% chance to freeze monsters in 4s then cause 3000 damage";
                        TexhMeshStarUpgrade.text = "18"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.Commit();
                        break;
                    case 3: TexhMeshStarUpgrade.text = "24"; TexhMeshStarUpgrade.Commit();
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {
                            TexhMeshDES.text = "20% co hoi dong bang quai vat trong 4s sau do gay ra 4000 sat thuong len quai vat";
                        }
                        else TexhMeshDES.text = "20% chance to freeze monsters in 4s then cause 4000 damage";
                        TexhMeshDES.Commit();
                        break;
                    case 4:
                        TexhMeshStarUpgrade.text = "0"; TexhMeshStarUpgrade.Commit();
                        TexhMeshDES.text = string.Empty; TexhMeshDES.Commit();
                        break;
                }
                break;
            // Reached for shop items 12 to 15 and any other unmatched value. TexhMeshStarUpgrade
            // and TexhMeshDES keep whatever they held before.
            default:
                break;
        }


    }

    /// <summary>
    /// Switches to the player-upgrade tab. At step 5 it advances the step to 6 and moves _handBow
    /// to (-1.65, 0.44). At any other step the pointer is left alone.
    /// </summary>
    void OnclickUpgradePlayer()
    {

        systemUpgradePlayer.SetActive(true);
        systemUpgradeBow.SetActive(false);
        systemShop.SetActive(false);
        systemStarShop.SetActive(false);

        if (VariableSave.index == 5)
        {
            VariableSave.index = 6;
            _handBow.transform.position = new Vector3(-1.65f, 0.44f, 0);
        }
    }
    /// <summary>
    /// Switches to the bow-upgrade tab. It does not change the step counter or either overlay.
    /// </summary>
    void OnclickUpgradeBow()
    {
        systemUpgradePlayer.SetActive(false);
        systemShop.SetActive(false);
        systemUpgradeBow.SetActive(true);
        systemStarShop.SetActive(false);
    }
    /// <summary>
    /// Switches to the shop tab. systemShopAll is not touched, so an item overlay that is already
    /// open stays visible.
    /// </summary>
    void OnclickShop()
    {
        systemShop.SetActive(true);
        systemUpgradePlayer.SetActive(false);
        systemUpgradeBow.SetActive(false);
        systemStarShop.SetActive(false);
    }
    /// <summary>
    /// Step 9 is the only step that advances here: it moves to 10 and hides the pointer. The scene
    /// load starts whatever the step is. LoadLevelAsync returns at once and the scene switch
    /// finishes in later frames.
    /// </summary>
    void OnclickBack()
    {
        if (VariableSave.index == 9){
            VariableSave.index = 10;
            _handBow.SetActive(false);
        }
        Application.LoadLevelAsync("SelectHero");
    }
    /// <summary>
    /// Receives the clicked tk2dUIItem, whose GameObject must carry a ButtonIndex component. The
    /// step check runs before that lookup, so step 6 becomes 7 even if the GetComponent call then
    /// throws for a missing component.
    /// </summary>
    void OnclickUpgrade(tk2dUIItem uiitem)
    {
        if (VariableSave.index == 6)
        {
            VariableSave.index = 7;
            _handBow.transform.position = new Vector3(0.62f, 0, 0);
        }
        // Sets the shared slot that Update and OnclickUpdate branch on. Values 0 to 11 are the
        // ones nameUpdate can index.
        indexUpgrade = uiitem.gameObject.GetComponent<ButtonIndex>().index;

        systemUpgradeall.SetActive(true);
        // SetSprite picks the sprite by name from the tk2dSprite's collection, so each nameUpdate
        // entry must exist there.
        spriteSkill.SetSprite(nameUpdate[indexUpgrade]);
    }
    /// <summary>
    /// Closes both detail overlays whichever one is open. At step 8, reached only through the first
    /// paid upgrade in OnclickUpdate, it advances to 9 and moves _handBow to (-4.92, 2.24).
    /// </summary>
    void Onclickclose()
    {
        systemUpgradeall.SetActive(false);
        systemShopAll.SetActive(false);

        if (VariableSave.index == 8)
        {
            VariableSave.index = 9;
            _handBow.transform.position = new Vector3(-4.92f, 2.24f, 0);
        }
    }

    /// <summary>
    /// Buys the next level of the open slot. The cost depends on the slot and its current level and
    /// matches the price Update shows. The level rises by one and starAll falls by the cost only
    /// when starAll covers it. Otherwise the level stays, a MobileNativeMessage is built in the
    /// device language, and fade blinks the star counter. Every level and the balance are stored at
    /// the end in either case.
    /// </summary>
    void OnclickUpdate()
    {
        // Reloaded because OnclickBuy and BuySuccess change the stored balance without always
        // updating this field. Without the reload, a cost check could use a stale amount, and the
        // write-back at the end would overwrite those changes.
        starAll = VariableSave.key_Star_All;
        switch (indexUpgrade)
        {
            case 0:
                switch (index1)
                {           
                    // Worked example: with 5 stars and index1 = 0, the 3-star check passes, so
                    // index1 becomes 1 and starAll becomes 2. Update then shows "6" as the next
                    // price.
                    case 0:
                        if (starAll >= 3)
                        {
                            // Only a successful slot 0, level 0 purchase advances step 7 to 8. It
                            // also moves the pointer to (1.76, 2.16).
                            if (VariableSave.index == 7)
                            {
                                VariableSave.index = 8;
                                _handBow.transform.position = new Vector3(1.76f, 2.16f, 0);
                            }
                            index1 += 1;
                            starAll -= 3;
                        }
                        else
                        {
                            // The Vietnamese title and text are used only when the device language
                            // is Vietnamese. Otherwise the English pair is used, the same language
                            // rule as in Update.
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else {
                                
                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            // Points the callback at updateColorCallback0 so the tween writes
                            // TexhMeshStarAll's colour. fade fades it out over 0.05 s and back in
                            // over another 0.05 s.
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        // Second level of slot 0 costs 6. For example, 7 stars leave 1 and index1
                        // becomes 2.
                        if (starAll >= 6)
                        {
                            index1 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 9)
                        {
                            index1 += 1;
                            starAll -= 9;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        // Top level of slot 0 costs 12. After it, index1 is 4, which no case below
                        // matches.
                        if (starAll >= 12)
                        {
                            index1 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    // Level 4 matches no case, so a maxed slot neither charges nor shows a
                    // message, and its values are simply written back.
                    default:
                        break;
                }
                break;
            case 1:
                // Slot 1 (index2) charges 6, 9, 12, 15, mirroring the prices Update shows.
                switch (index2)
                {
                    case 0:
                        if (starAll >= 6)
                        {
                            index2 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 9)
                        {
                            index2 += 1;
                            starAll -= 9;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 12)
                        {
                            index2 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        // Final slot 1 step costs 15, the highest price on that ladder.
                        if (starAll >= 15)
                        {
                            index2 += 1;
                            starAll -= 15;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                // Slot 2 (index3) charges 6, 12, 18, 24.
                switch (index3)
                {
                    case 0:
                        if (starAll >= 6)
                        {
                            index3 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 12)
                        {
                            index3 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 18)
                        {
                            index3 += 1;
                            starAll -= 18;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        // Example: with 30 stars at level 3, the 24-star check passes, so index3
                        // becomes 4 and starAll drops to 6.
                        if (starAll >= 24)
                        {
                            index3 += 1;
                            starAll -= 24;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                // Slot 3 keeps its level in index4, which is stored as key_Wall, and charges 3, 6,
                // 9, 12. The increment and the charge sit inside an extra index4 < 4 block.
                switch (index4)
                {
                    case 0:
                        if (starAll >= 3)
                        {
                            if (index4 < 4)
                            {
                                index4 += 1;
                                starAll -= 3;
                            }                           
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 6)
                        {
                            if (index4 < 4)
                            {
                                index4 += 1;
                                starAll -= 6;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 9)
                        {
                            if (index4 < 4)
                            {
                                index4 += 1;
                                starAll -= 9;
                            }
                           
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 12)
                        {
                            if (index4 < 4)
                            {
                                index4 += 1;
                                starAll -= 12;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 4:
                break;
            case 5:
                // Slot 5 writes index6, which is stored as key_tower, and charges 3, 6, 9, 12.
                switch (index6)
                {
                    case 0:
                        if (starAll >= 3)
                        {
                            if (index6 < 4)
                            {
                                index6 += 1;
                                starAll -= 3;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 6)
                        {
                            if (index6 < 4)
                            {
                                index6 += 1;
                                starAll -= 6;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 9)
                        {
                            if (index6 < 4)
                            {
                                index6 += 1;
                                starAll -= 9;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 12)
                        {
                            if (index6 < 4)
                            {
                                index6 += 1;
                                starAll -= 12;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 6:
                // Slot 6 (index7) charges 3, 6, 12, 18. Raising it from 0 to 1 is what lets Update
                // unlock EffUpgradeFire.
                switch (index7)
                {
                    case 0:
                        if (starAll >= 3)
                        {
                            if (index7 < 4)
                            {
                                index7 += 1;
                                starAll -= 3;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 6)
                        {
                            if (index7 < 4)
                            {
                                index7 += 1;
                                starAll -= 6;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 12)
                        {
                            if (index7 < 4)
                            {
                                index7 += 1;
                                starAll -= 12;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 18)
                        {
                            if (index7 < 4)
                            {
                                index7 += 1;
                                starAll -= 18;
                            }
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 7:
                // Slot 7 (index8) charges 3, 6, 12, 18. Its first level unlocks EffUpgradePoison
                // through Update.
                switch (index8)
                {
                    case 0:
                        if (starAll >= 3)
                        {
                            index8 += 1;
                            starAll -= 3;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 6)
                        {
                            index8 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 12)
                        {
                            index8 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 18)
                        {
                            index8 += 1;
                            starAll -= 18;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 8:
                // Slot 8 (index9) charges 3, 6, 12, 18. Its first level unlocks EffUpgradeIce
                // through Update.
                switch (index9)
                {
                    case 0:
                        if (starAll >= 3)
                        {
                            index9 += 1;
                            starAll -= 3;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 6)
                        {
                            index9 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 12)
                        {
                            index9 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 18)
                        {
                            index9 += 1;
                            starAll -= 18;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 9:
                // Slot 9 (index10, stored as upgradeEffBow1) charges 6, 12, 18, 24.
                switch (index10)
                {
                    case 0:
                        if (starAll >= 6)
                        {
                            index10 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 12)
                        {
                            index10 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 18)
                        {
                            index10 += 1;
                            starAll -= 18;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        // Example: with 24 stars exactly at level 3, the >= check passes, so
                        // index10 becomes 4 and starAll becomes 0.
                        if (starAll >= 24)
                        {
                            index10 += 1;
                            starAll -= 24;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 10:
                // Slot 10 (index11, stored as upgradeEffBow2) charges 6, 12, 18, 24.
                switch (index11)
                {
                    case 0:
                        if (starAll >= 6)
                        {
                            index11 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 12)
                        {
                            index11 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 18)
                        {
                            index11 += 1;
                            starAll -= 18;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 24)
                        {
                            index11 += 1;
                            starAll -= 24;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;
            case 11:
                // Slot 11 (index12, stored as upgradeEffBow3) charges 6, 12, 18, 24.
                switch (index12)
                {
                    case 0:
                        if (starAll >= 6)
                        {
                            index12 += 1;
                            starAll -= 6;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 1:
                        if (starAll >= 12)
                        {
                            index12 += 1;
                            starAll -= 12;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 2:
                        if (starAll >= 18)
                        {
                            index12 += 1;
                            starAll -= 18;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    case 3:
                        if (starAll >= 24)
                        {
                            index12 += 1;
                            starAll -= 24;
                        }
                        else
                        {
                            if (Application.systemLanguage == SystemLanguage.Vietnamese)
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                            }
                            else
                            {

                                MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                            }
                            updateColorCallback = updateColorCallback0;
                            StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                        }
                        break;
                    default:
                        break;
                }
                break;

            // Any other selection, including 12 to 15 left by OnclickShopAll, changes nothing
            // here, but the write-back below still runs.
            default:
                break;
        }

        // Levels are persisted only in this block, and only this handler runs it. After a refusal
        // it stores the unchanged values, which include the balance reloaded at the top, so
        // nothing is lost.
        VariableSave.upgradeEffBow3 = index12;
        VariableSave.upgradeEffBow2 = index11;
        VariableSave.upgradeEffBow1 = index10;
        VariableSave.upgradeBow3 = index9;
        VariableSave.upgradeBow2 = index8;
        VariableSave.upgradeBow1 = index7;
        VariableSave.key_tower = index6;
        VariableSave.key_Wall = index4;
        VariableSave.upgradePlayer3 = index3;
        VariableSave.upgradePlayer2 = index2;
        VariableSave.upgradePlayer1 = index1;
        VariableSave.key_Star_All = starAll;
        
    }
    /// <summary>
    /// Opens the shop item overlay for the clicked button. ButtonIndex values 12 to 15 select the
    /// hero pack or one of three skill packs and fill in price, amount, description and icon. Item
    /// 12 hides the star icon and shows a currency price. Items 13 to 15 show the star icon with a
    /// price of 5. Any other value opens the overlay with whatever text it held before.
    /// </summary>
    void OnclickShopAll(tk2dUIItem uiitem)
    {
        // Overwrites the same indexUpgrade the upgrade panel uses. While this overlay is in front,
        // Update's description switch reaches default, and OnclickBuy acts on 12 to 15.
        indexUpgrade = uiitem.gameObject.GetComponent<ButtonIndex>().index;
        systemShopAll.SetActive(true);
        switch (indexUpgrade)
        {
            case 12:
                star.SetActive(false);
                TexhMeshNumberUSD.text = "4.99$"; TexhMeshNumberUSD.Commit();
                TexhMeshNumber.text = string.Empty; TexhMeshNumber.Commit();
                TexhMeshDESSHOP.text = "Angela, Hero with power strength and remove ads in game"; TexhMeshDESSHOP.Commit();
                // No icon is shown for the hero pack. All three are hidden so that one left over
                // from an earlier item disappears.
                Image[0].SetActive(false);
                Image[1].SetActive(false);
                Image[2].SetActive(false);
                break;
            case 13:
                star.SetActive(true);
                TexhMeshNumberUSD.text = "5"; TexhMeshNumberUSD.Commit();
                // The amount 2 matches skillFire += 2 in OnclickBuy, and the 5 shown as the price
                // matches the 5 stars it takes.
                TexhMeshNumber.text = "2"; TexhMeshNumber.Commit();
                TexhMeshDESSHOP.text = "Buy 2 Fire skills"; TexhMeshDESSHOP.Commit();
                Image[0].SetActive(true);
                Image[1].SetActive(false);
                Image[2].SetActive(false);
                break;
            case 14:
                star.SetActive(true);
                TexhMeshNumberUSD.text = "5"; TexhMeshNumberUSD.Commit();
                // Five freeze uses for 5 stars, matching skillIce += 5 and the star check in
                // OnclickBuy.
                TexhMeshNumber.text = "5"; TexhMeshNumber.Commit();
                TexhMeshDESSHOP.text = "Buy 5 Frezze skills"; TexhMeshDESSHOP.Commit();
                Image[0].SetActive(false);
                Image[1].SetActive(true);
                Image[2].SetActive(false);
                break;
            case 15:
                star.SetActive(true);
                TexhMeshNumberUSD.text = "5"; TexhMeshNumberUSD.Commit();
                // Five restore uses for 5 stars, matching skillRecover += 5 in OnclickBuy.
                TexhMeshNumber.text = "5"; TexhMeshNumber.Commit();
                TexhMeshDESSHOP.text = "Buy 5 restore castle health"; TexhMeshDESSHOP.Commit();
                Image[0].SetActive(false);
                Image[1].SetActive(false);
                Image[2].SetActive(true);
                break;
            default:
                break;
        }

    }
    void Restore()
    {
        
    }
    /// <summary>
    /// Completes the purchase for the item opened by OnclickShopAll. Item 12 goes to
    /// InAppController as a store product. Items 13 to 15 are paid in stars taken directly from
    /// VariableSave.key_Star_All, and each checks a cap on the current count before checking the
    /// balance. Any other selection does nothing.
    /// </summary>
    void OnclickBuy()
    {
        switch (indexUpgrade)
        {
            case 12:
                // This component is registered with the controller before Buy is called. The
                // public BuySuccess method below handles the same product IDs.
                InAppController.scriptUpgrade = this;
                InAppController.Buy("com.archer.giant.hunter.angelahero");
                break;
            case 13:
                // The cap is tested before the balance. Example: with 46 fire skills the purchase
                // goes through and reaches 48, and from then on clicks do nothing and show no
                // not-enough-stars message.
                if (skillFire < 48)
                {
                    if (VariableSave.key_Star_All >= 5)
                    {
                        // Spends from VariableSave directly, not from starAll. Update shows the
                        // stored value, so the counter drops on the next frame, and OnclickUpdate
                        // and BuySuccess reload starAll before using it.
                        VariableSave.key_Star_All -= 5;
                        skillFire += 2;
                        // Stored immediately, unlike upgrade levels, which wait for the write-back
                        // in OnclickUpdate.
                        VariableSave.key_skillFire = skillFire;
                    }
                    else
                    {
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {

                            MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                        }
                        else
                        {

                            MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                        }
                        updateColorCallback = updateColorCallback0;
                        StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                    }
                }
                break;
            case 14:
                // Only the count before buying is tested. Example: at 40 a pack brings it to 45
                // and further buys stop, while at 44 a pack brings it to 49.
                if (skillIce < 45)
                {
                    if (VariableSave.key_Star_All >= 5)
                    {
                        VariableSave.key_Star_All -= 5;
                        skillIce += 5;
                        VariableSave.key_skillIce = skillIce;
                    }
                    else
                    {
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {

                            MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                        }
                        else
                        {

                            MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                        }
                        updateColorCallback = updateColorCallback0;
                        StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                    }
                }
                break;
            case 15:
                // Same rule for restore packs: buying is allowed while skillRecover is below 45,
                // and each pack adds 5 for 5 stars.
                if (skillRecover < 45)
                {
                    if (VariableSave.key_Star_All >= 5)
                    {
                        VariableSave.key_Star_All -= 5;
                        skillRecover += 5;
                        VariableSave.key_SkillRecover = skillRecover;
                    }
                    else
                    {
                        if (Application.systemLanguage == SystemLanguage.Vietnamese)
                        {

                            MobileNativeMessage message = new MobileNativeMessage("Không thành công", "Số sao của bạn không đủ!");
                        }
                        else
                        {

                            MobileNativeMessage message = new MobileNativeMessage("Failed", "Not enough stars!");
                        }
                        updateColorCallback = updateColorCallback0;
                        StartCoroutine(fade(TexhMeshStarAll.gameObject, updateColorCallback, 0.05f));
                    }
                }
                break;
            default:
                break;
        }
          
    }
    /// <summary>
    /// Opens the star-pack tab and hides the other three tabs. Both detail overlays keep their
    /// state.
    /// </summary>
    void OnclickStar()
    {
        systemStarShop.SetActive(true);
        systemShop.SetActive(false);
        systemUpgradePlayer.SetActive(false);
        systemUpgradeBow.SetActive(false);
    }
    /// <summary>
    /// Each star-pack button registers this component with InAppController and requests one
    /// product. Stars are added only when BuySuccess later receives the matching ID.
    /// </summary>
    void OnclickBuy1()
    {
        InAppController.scriptUpgrade = this;
        InAppController.Buy("com.archer.giant.hunter.6star");
    }
    void OnclickBuy2()
    {
        InAppController.scriptUpgrade = this;
        InAppController.Buy("com.archer.giant.hunter.40star");
    }
    void OnclickBuy3()
    {
        InAppController.scriptUpgrade = this;
        InAppController.Buy("com.archer.giant.hunter.100star");
    }
    /// <summary>
    /// The four buttons differ only in the product they request. BuySuccess adds 6, 40, 100 or 250
    /// stars for them, in the same order.
    /// </summary>
    void OnclickBuy4()
    {
        InAppController.scriptUpgrade = this;
        InAppController.Buy("com.archer.giant.hunter.250star");
    }

    /// <summary>
    /// Applies a completed store purchase by product ID. starAll is reloaded first, so stars spent
    /// through OnclickBuy since the last reload are not restored by the write-back. Example: with
    /// 12 stored stars, the 40-star product leaves 52. The hero product sets key_HeroGirl to 1,
    /// which Update acts on during the next frame.
    /// </summary>
    public void BuySuccess(string inAppID)
    {
        starAll = VariableSave.key_Star_All;
        switch (inAppID)
        {
            case "com.archer.giant.hunter.angelahero":
                VariableSave.key_HeroGirl = 1;
                break;
            case "com.archer.giant.hunter.6star":
                starAll += 6;
                break;
            case "com.archer.giant.hunter.40star":
                starAll += 40;
                break;
            case "com.archer.giant.hunter.100star":
                starAll += 100;
                break;
            case "com.archer.giant.hunter.250star":
                starAll += 250;
                break;
            default:
                break;
        }
        // Written back for every ID. For the hero product or an unknown ID this stores the
        // reloaded balance unchanged.
        VariableSave.key_Star_All = starAll;
    }

    /// <summary>
    /// Blinks a colour with two linear LeanTween value tweens. The first runs from opaque white to
    /// transparent white over time seconds; after waiting the same time, the second runs back to
    /// opaque. method receives every interpolated Color. obj is the GameObject the tweens are
    /// attached to, and its own colour changes only through method. With 0.05 the blink lasts about
    /// 0.1 s.
    /// </summary>
    IEnumerator fade(GameObject obj, System.Action<Color> method, float time)
    {
        LeanTween.value(obj, method, new Color(1f, 1f, 1f, 1f), new Color(1f, 1f, 1f, 0f), time).setEase(LeanTweenType.linear);
        // The wait equals the first tween's duration, so the second tween starts as the first
        // ends. WaitForSeconds counts scaled time, which Start sets to 1.
        yield return new WaitForSeconds(time);
        LeanTween.value(obj, method, new Color(1f, 1f, 1f, 0f), new Color(1f, 1f, 1f, 1f), time).setEase(LeanTweenType.linear);

    }

    /// <summary>
    /// Assigns the whole colour, including RGB, so the counter is drawn in white while the blink
    /// runs and stays opaque white after it finishes.
    /// </summary>
    void updateColorCallback0(Color val) { TexhMeshStarAll.color = val; }
    
}
