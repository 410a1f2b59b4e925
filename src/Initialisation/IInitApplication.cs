namespace Initialisation
{
    /// <summary>
    /// Call Init before Validate or Terminate, and Terminate once at shutdown.
    /// </summary>
    public interface IInitApplication
    {
        bool Init(int Opt);
        string Validate(string Name);
        void Terminate();
    }

}
