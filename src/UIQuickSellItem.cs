/// <summary>
/// A bag item that remembers its bag slot, which is -1 until set.
/// </summary>
internal class UIQuickSellItem : UIBagItem
{
    private int IndexInBag_ = -1;

    public int GetIndexInBag()
    {
        return this.IndexInBag_;
    }

    public void SetIndexInBag(int index)
    {
        this.IndexInBag_ = index;
    }
}
