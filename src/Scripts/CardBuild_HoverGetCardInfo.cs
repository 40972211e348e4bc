/*
 * Deck-builder card tile that takes its card name and quality from its GameObject name, shaped
 * like Name(quality) with an optional (Clone). Start resolves the card through CardFactory, stores
 * it and tints the tile. Hovering writes that card's text to CardBuild.Instance.cardinfo, and
 * leaving restores the text of CardBuild's readytobuildcard. A click selects the card for
 * insertion or, when inbuild is true, for removal, and sets the two CardBuild buttons to match.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardBuild_HoverGetCardInfo : MonoBehaviour, IPointerEnterHandler, IPointerClickHandler, IPointerExitHandler
{
    public TextMeshProUGUI cardinfotext;
    public Card card;
    public bool inbuild;
    private RectTransform rectTransform;
    private GameObject dragobj;
    /// <summary>
    /// 当鼠标移动出显示时使用
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerExit(PointerEventData eventData)
    {
        // Restores the panel to the card picked for building; when none is picked, the hovered
        // text stays.
        Card readycard = CardBuild.Instance.readytobuildcard;
        string cardname = "";
        if (readycard != null)
        {
            cardname = readycard.Name;
            if (readycard != null)
            {
                if (readycard.类型 == Card.卡牌类型.随从)
                {
                    // Follower text is baseinfo, name, cost and ability, e.g. cost 3 gives
                    // name(3召唤点)<br>ability; GetBaseInfo is called first to fill baseinfo.
                    Follower tempfollower = ((CardFollower)readycard).follower;
                    tempfollower.GetBaseInfo();
                    CardBuild.Instance.cardinfo.text = tempfollower.baseinfo + cardname + "(" + readycard.ConsumePoints.ToString() + "召唤点)<br>" + readycard.AbilityDescribe;
                }
                else
                {
                    CardBuild.Instance.cardinfo.text = cardname + "·法术" + "(" + readycard.ConsumePoints.ToString() + "召唤点)<br>" + readycard.AbilityDescribe;

                }
            }
        }
    }


    /// <summary>
    /// 当鼠标点击此组件时使用
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerClick(PointerEventData eventData)
    {
        // Outside the build, a click picks the card to insert and enables only the insert button.
        if (!inbuild)
        {
            CardBuild.Instance.readytobuildcard = card;
            CardBuild.Instance.moveoutfrombuild.interactable = false;
            CardBuild.Instance.inserttobuild.interactable = true;
        }
        // Inside the build, a click picks this card and its GameObject for removal and enables
        // only the remove button.
        if (inbuild)
        {
            CardBuild.Instance.readytoremovecard = card;
            CardBuild.Instance.readytoremovecardgo = this.gameObject;
            CardBuild.Instance.moveoutfrombuild.interactable = true;
            CardBuild.Instance.inserttobuild.interactable = false;
        }
    }
    public string getpinzhi()
    {
        // Removes (Clone) and splits on parentheses, e.g. 草药(金质)(Clone) gives [草药, 金质] and returns
        // 金质; a name with no parenthesised part throws IndexOutOfRangeException.
        return base.name.Replace("(Clone)","").Split(new string[] { "(", ")" }, System.StringSplitOptions.RemoveEmptyEntries)[1];
    }

    /// <summary>
    /// 当鼠标移入此组件时使用
    /// </summary>
    /// <param name="eventData"></param>
    public void OnPointerEnter(PointerEventData eventData)
    {

        // The name is the text before the first '(', e.g. 草药 from 草药(金质)(Clone).
        string cardname = base.name.Replace("(Clone)", "").Split('(')[0];
        Card readycard = CardFactory.GetCardAbsolute(cardname);
        string pinzhi = getpinzhi();


        // An unknown name leaves the panel unchanged.
        if (readycard != null)
        {
            // A quality string outside these five leaves the card's quality as it was.
            if (pinzhi == "普通")
            {
                readycard.品质 = Card.卡牌品质.普通;
            }
            if (pinzhi == "银质")
            {
                readycard.品质 = Card.卡牌品质.银质;
            }
            if (pinzhi == "金质")
            {
                readycard.品质 = Card.卡牌品质.金质;
            }
            if (pinzhi == "闪光")
            {
                readycard.品质 = Card.卡牌品质.闪光;
            }
            if (pinzhi == "星辰")
            {
                readycard.品质 = Card.卡牌品质.星辰;
            }
            if (readycard.类型 == Card.卡牌类型.随从)
            {
                Follower tempfollower = ((CardFollower)readycard).follower;
                tempfollower.GetBaseInfo();
                CardBuild.Instance.cardinfo.text = tempfollower.baseinfo + cardname + "(" + readycard.ConsumePoints.ToString() + "召唤点)<br>" + readycard.AbilityDescribe;
            }
            else
            {
                // Any non-follower card, terrain included, is labelled ·法术.
                CardBuild.Instance.cardinfo.text = cardname + "·法术" + "(" + readycard.ConsumePoints.ToString() + "召唤点)<br>" + readycard.AbilityDescribe;
            }
        }
    }


    /// <summary>
    /// inbuild starts false, so clicks select cards for insertion until it is set true.
    /// </summary>
    void Awake()
    {
        inbuild = false;
    }
    /// <summary>
    /// The colour comes from the follower's 职介 name, e.g. 核心 gives (1, 38/255, 0) and an unlisted
    /// 职介 gives white. Spells get blue, and any other card, or no card, keeps the default Color's
    /// zero RGB and ends up black.
    /// </summary>
    private void 根据职介决定背景色()
    {
        var build_background_color = new Color();
        if (card != null && card.follower != null)
        {

            switch (((CardFollower)card).follower.职介.ToString())
            {
                case "核心":
                    build_background_color.r = 1;
                    build_background_color.g = 38.0f / 255.0f;
                    build_background_color.b = 0;
                    break;
                case "护卫":
                    build_background_color.r = 0.5f;
                    build_background_color.g = 0.5f;
                    build_background_color.b = 0.5f;
                    break;
                case "射手":
                    build_background_color = new Color(1f, 0.6627955f, 0f);
                    break;
                case "刺客":
                    build_background_color = new Color(0.6994f, 0f, 1f);
                    break;
                case "收集者":
                    build_background_color = new Color(0.01176471f, 1f, 0.0970314f);
                    break;
                default:
                    build_background_color.r = 255.0f / 255.0f;
                    build_background_color.g = 255.0f / 255.0f;
                    build_background_color.b = 255.0f / 255.0f;
                    break;
            }
        }
        else if (card != null && card.类型 == Card.卡牌类型.法术)
        {
            build_background_color.r = 0 / 255.0f;
            build_background_color.g = 0.308176f;
            build_background_color.b = 0.7924528f;
        }
        // Alpha is forced after the branches so every case, the default Color included, is opaque.
        build_background_color.a = 1;
        gameObject.GetComponent<Image>().color = build_background_color;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Repeats OnPointerEnter's name parsing but keeps the result in card, which the colour
        // step then reads.
        rectTransform = gameObject.GetComponent<RectTransform>();
        string cardname = base.name.Replace("(Clone)", "");
        Card readycard = CardFactory.GetCardAbsolute(cardname.Split('(')[0]);
        string pinzhi = cardname.Split(new string[] { "(", ")" }, System.StringSplitOptions.RemoveEmptyEntries)[1];
        //设置卡牌品质
        if (readycard != null)
        {
            if (pinzhi == "普通")
            {
                readycard.品质 = Card.卡牌品质.普通;
            }
            if (pinzhi == "银质")
            {
                readycard.品质 = Card.卡牌品质.银质;
            }
            if (pinzhi == "金质")
            {
                readycard.品质 = Card.卡牌品质.金质;
            }
            if (pinzhi == "闪光")
            {
                readycard.品质 = Card.卡牌品质.闪光;
            }
            if (pinzhi == "星辰")
            {
                readycard.品质 = Card.卡牌品质.星辰;
            }
            // With an unknown name, card keeps its earlier value, and the tint follows that value.
            card = readycard;
        }
        根据职介决定背景色();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
