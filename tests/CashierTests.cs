using UnityEngine;
using UnityEngine.EventSystems;
using WaterMelon;
using Xunit;

/// <summary>
/// The cashier of the example's scene, where a bill of 12.5 is paid with two 10s.
/// </summary>
public class CashierTests : EngineTest
{
    readonly SunshineScene scene;
    readonly PointerEventData pointer = new PointerEventData();

    public CashierTests()
    {
        scene = new SunshineScene();
        Engine.Run(0.1f);
        scene.gameManager.enableCashierFromOtherModule();
    }

    static bool Taken(Component note)
    {
        return note.transform.parent == null;
    }

    [Fact]
    public void ClickedNotesFlyToTheCounterAndTheLastOpensTheTill()
    {
        scene.customerNotes[0].OnPointerClick(pointer);
        Engine.Run(0.3f);
        Assert.True(Taken(scene.customerNotes[0]));
        Assert.False(scene.currency.returnCurrency.activeSelf);
        scene.customerNotes[1].OnPointerClick(pointer);
        Engine.Run(0.3f);
        Assert.True(scene.currency.returnCurrency.activeSelf);
        Assert.Contains("drawerOpen", Played());
    }

    [Fact]
    public void ASlotTakesOnlyANoteOfItsOwnValue()
    {
        RecieveCurrency slot = SunshineScene.Make("Slot10", scene.gameManager.cashier).AddComponent<RecieveCurrency>();
        slot.gameObject.AddComponent<CurrencyValue>().currencyValue = 10;
        GameObject five = SunshineScene.Make("Note5", scene.purse);
        five.AddComponent<CurrencyValue>().currencyValue = 5;
        scene.sound.stopSound();

        slot.recieveceMoney(five);
        Engine.Run(0.1f);
        Assert.False(Taken(five.transform));
        Assert.Empty(Played());
        slot.recieveceMoney(scene.currency.recieveNotes[0]);
        Engine.Run(0.1f);
        Assert.True(Taken(scene.customerNotes[0]));
        Assert.False(scene.currency.returnCurrency.activeSelf);
        slot.recieveceMoney(scene.currency.recieveNotes[1]);
        Assert.True(scene.currency.returnCurrency.activeSelf);
    }

    [Fact]
    public void ChangeUpToWhatIsOwedIsGivenAndThePurseClosesOnlyWhenNothingIsOwed()
    {
        scene.currency.enbaleReturnCurrency();
        ReturnCurrencyClick ten = scene.tillNotes[0], five = scene.tillNotes[1], two = scene.tillNotes[2], half = scene.tillNotes[4];

        ten.OnPointerClick(pointer);
        Engine.Run(0.3f);
        Assert.False(Taken(ten));
        Assert.Equal(7.5, scene.currency.getReturnCash());
        foreach (ReturnCurrencyClick note in new[] { five, two })
        {
            note.OnPointerClick(pointer);
            Engine.Run(0.3f);
            Assert.True(Taken(note));
            Assert.True(scene.purse.activeSelf);
        }
        Assert.Equal(0.5, scene.currency.getReturnCash());
        half.OnPointerClick(pointer);
        Assert.Equal(0, scene.currency.getReturnCash());
        Assert.True(scene.purse.activeSelf);
        Engine.Run(0.3f);
        Assert.False(scene.purse.activeSelf);
        Assert.Contains("purseIn", Played());
    }

    CreditCardClick CardAndMachine()
    {
        CreditCardMachine machine = SunshineScene.Make("CardMachine", scene.gameManager.cashier, 300, 100).AddComponent<CreditCardMachine>();
        machine.cardPosition = SunshineScene.Make("CardSlot", machine.gameObject, 300, 120);
        machine.recipt = SunshineScene.Make("Receipt", scene.gameManager.cashier, 300, 80, false);
        machine.recipt.AddComponent<RecieptClick>().currencyManager = scene.currency;
        CreditCardClick card = SunshineScene.Make("Card", scene.purse, 800, 200).AddComponent<CreditCardClick>();
        card.creditCardMachine = machine;
        return card;
    }

    [Fact]
    public void CardGoesToTheMachineWhichPrintsTheReceipt()
    {
        CreditCardClick card = CardAndMachine();
        card.OnPointerClick(pointer);
        Assert.False(card.creditCardMachine.recipt.activeSelf);
        Engine.Run(0.3f);
        Assert.Equal(120, card.transform.position.y, 3);
        Assert.True(card.creditCardMachine.recipt.activeSelf);
        Assert.Equal(new[] { "creditCardswip", "reciptOut" }, Played()[^2..]);
    }

    [Fact]
    public void ReceiptGoesIntoThePurseWhichCloses()
    {
        GameObject receipt = CardAndMachine().creditCardMachine.recipt;
        receipt.SetActive(true);
        receipt.GetComponent<RecieptClick>().OnPointerClick(pointer);
        Engine.Run(0.3f);
        Assert.True(Taken(receipt.transform));
        Assert.False(scene.purse.activeSelf);
        Assert.Equal("purseIn", Played()[^1]);
    }
}
