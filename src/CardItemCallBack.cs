/// <summary>
/// Called when a card item is clicked.
/// </summary>
public delegate void CardItemCallBack(UICardItem item);
