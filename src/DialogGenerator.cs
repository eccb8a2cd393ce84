using UnityEngine;

public class DialogGenerator
{
    public static void DoNotEnoughCashDialog() { }
    public static void DoNotEnoughGoldDialog() { }
    public static void DoBoardDeliveryDialog(EquippableEntry boardEntry) { }
    public static void DoBonusDialog(CollectionBonus bonus, int levelToDisplay, bool showNextLevel) { }
    public static void DoDownloadDialog(string analytic, bool toggleQualityWhenDone = false) { }
    public static void DoStatInfoDialog() { }
    private static void GetGold(MUIElement elem) { }
    private static void GetCash(MUIElement elem) { }
    private static void DeliverBoardImmediately(MUIElement element) { }
}
