/// <summary>
/// An item a fuse type costs, and how many.
/// </summary>
public class CardFuseNeedItem
{
    public int item;
    public int num;
}
