/// <summary>
/// Adds a second image index and two species suffixes, rebuilt as a new array on each read.
/// </summary>
public abstract class RaceILLustration : ILLustration
{
    public int ImageIndex2;
    public string[] species
    {
        get
        {
            return new string[2] { " (男)", " (女)" };
        }
        private set
        {
            species = new string[2] { " (男)", " (女)" };
        }
    }
}
