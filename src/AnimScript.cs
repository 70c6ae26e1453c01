/// <summary>
/// Stop halts the animation on this object; Main and the constructor are empty.
/// </summary>
[System.Serializable]
public class AnimScript : UnityEngine.MonoBehaviour
{
    public virtual void Stop()
    {
        this.animation.Stop();
    }

    public virtual void Main()
    {
    }

    public AnimScript()
    {
    }
}
