[System.Serializable]
public class AnimScriptBoat : UnityEngine.MonoBehaviour
{
    public virtual void Stop()
    {
        this.animation.Stop();
    }

    public virtual void StartGejzir(string gejzir)
    {
        // Find sees only active objects, so a wrong or inactive name leaves fontana null.
        UnityEngine.GameObject fontana = UnityEngine.GameObject.Find(gejzir);
        // Starts emitting particles on the object named gejzir.
        fontana.particleEmitter.emit = true;
    }

    public virtual void StopGejzir(string gejzir)
    {
        UnityEngine.GameObject fontana = UnityEngine.GameObject.Find(gejzir);
        // Stops new particles only.
        fontana.particleEmitter.emit = false;
    }

    public virtual void Main()
    {
    }

    public AnimScriptBoat()
    {
    }
}
