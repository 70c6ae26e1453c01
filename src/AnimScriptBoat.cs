[System.Serializable]
public class AnimScriptBoat : UnityEngine.MonoBehaviour
{
    public virtual void Stop()
    {
        ((UnityEngine.Component)(this)).animation.Stop();
    }

    public virtual void StartGejzir(string gejzir)
    {
        UnityEngine.GameObject divjak = (UnityEngine.GameObject)null;
        // Find sees only active objects, so a wrong or inactive name leaves divjak null.
        divjak = UnityEngine.GameObject.Find(gejzir);
        // Starts emitting particles on the object named gejzir.
        divjak.particleEmitter.emit = true;
    }

    public virtual void StopGejzir(string gejzir)
    {
        UnityEngine.GameObject divjak = (UnityEngine.GameObject)null;
        divjak = UnityEngine.GameObject.Find(gejzir);
        // Stops new particles only.
        divjak.particleEmitter.emit = false;
    }

    public virtual void Main()
    {
    }

    public AnimScriptBoat()
    {
    }
}
