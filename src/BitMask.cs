/// <summary>
/// Keeps a fixed number of flags packed into 32-bit words. Flags are numbered from 1, so flag n
/// lives in word (n-1)/32 at bit (n-1)%32. Set and IsSet ignore numbers above the size given to the
/// constructor. Read and Sync move the words to and from a native integer array, and ToArray hands
/// out a copy.
/// </summary>
public class BitMask
{
    public const int INT_BIT_SIZE = 32;
    public BitMask(int bit_size)
    {
        bit_size_ = bit_size;
        // Rounds up to whole words: a size of 40 needs (40+31)/32 = 2 words.
        this.has_bits_ = new int[(bit_size_ + INT_BIT_SIZE - 1) / INT_BIT_SIZE];
    }

    public bool IsSet(int bit)
    {
        if (bit > this.bit_size_)
        {
            return false;
        }
        // Shifts to zero-based numbering: flag 33 becomes 32, which is word 1, bit 0.
        --bit;
        return 0 != (this.has_bits_[bit / INT_BIT_SIZE] & (1 << (bit % INT_BIT_SIZE)));
    }

    public void Reset()
    {
        for (int i = 0; i < this.has_bits_.Length; i++)
        {
            this.has_bits_[i] = 0;
        }
    }

    public void Set(int bit, bool set)
    {
        if (bit > this.bit_size_)
        {
            return;
        }
        --bit;
        if (true == set)
        {
            this.has_bits_[bit / INT_BIT_SIZE] |= 1 << (bit % INT_BIT_SIZE);
        }
        else
        {
            this.has_bits_[bit / INT_BIT_SIZE] &= ~(1 << (bit % INT_BIT_SIZE));
        }
    }

    public int[] ToArray()
    {
        int[] array = new int[this.has_bits_.Length];
        System.Array.Clear(array, 0, array.Length);
        System.Array.Copy(this.has_bits_, array, this.has_bits_.Length);
        return array;
    }

    public void Read(System.IntPtr ptr)
    {
        int len = Proto.IntArray.value_size(ptr);
        // Words beyond the mask's own length are dropped. If fewer words arrive, the remaining
        // words keep their old values.
        if (len > this.has_bits_.Length)
        {
            len = this.has_bits_.Length;
        }
        for (int i = 0; i < len; i++)
        {
            this.has_bits_[i] = Proto.IntArray.get_value(ptr, i);
        }
    }

    public void Sync(System.IntPtr ptr)
    {
        for (int i = 0; i < this.has_bits_.Length; i++)
        {
            Proto.IntArray.add_value(ptr, this.has_bits_[i]);
        }
    }

    private int[] has_bits_;
    private int bit_size_;
}
