namespace melviNix.Interfaces
{
    public interface IBadge
    {
        void SetBadge(int count);
    }
}
