using UnityEngine;

[AddComponentMenu("FX/Pool Effect")]
public class PoolEffect : MonoBehaviour
{
    PoolEffect[] poolers;
    protected float killTime;
    protected float timer;
    public float OverRideTime;
    public float fadeOutTime;
    internal Transform prefabRef = null;
    protected ParticleAnimator[] childAnims;
    protected ParticleEmitter[] childEmitters;
    protected ParticleSystem[] childSystems;
    private ParticleEmitter emitter;
    private ParticleSystem system;
    private ParticleAnimator animator;
    private float startFadingTime;
    public bool useParticleSystemIsAlive;
    public bool killTimeFromMyAnimation;
    public bool killTimeFromMyParticles;
    public bool killTimeFromMyChildrenParticles;
    public bool killChildrenParticlesAtMaxTime;
    public bool reviveParticlesOnRespawn;

    public bool imAChild;

    public void Start()
    {
        //find the other poolEffect's on me.
        poolers = gameObject.GetComponentsInChildren<PoolEffect>();

        //if I'm a child I will set the prefab that I belong to
        if (imAChild)
        {
            prefabRef = transform.parent;
        }

        //find reference to my ParticleSystem/ParticleAnimator/ParticleEmitter incase I don't have/need one

        emitter = gameObject.GetComponent<ParticleEmitter>();
        system = gameObject.GetComponent<ParticleSystem>();
        animator = gameObject.GetComponent<ParticleAnimator>();

        childAnims = gameObject.GetComponentsInChildren<ParticleAnimator>(true);
        childEmitters = gameObject.GetComponentsInChildren<ParticleEmitter>(true);
        childSystems = gameObject.GetComponentsInChildren<ParticleSystem>(true);

        // this is an estimate of the time the poolEffect is going to be active
        if (killTimeFromMyChildrenParticles)
        {
            float maxChildMax = 0.1f;
            foreach (ParticleEmitter child in childEmitters)
            {
                float maxTimeLeft = child.maxEnergy + child.maxEmission;
                maxChildMax = Mathf.Max(maxChildMax, maxTimeLeft);
            }
            foreach (ParticleSystem child in childSystems)
            {
                float maxTimeLeft = child.startLifetime;
                maxChildMax = Mathf.Max(maxChildMax, maxTimeLeft);
            }
            killTime = maxChildMax;
        }
        else if (killTimeFromMyAnimation)
        {
            //figure out the total time this animation is going to be active
            float animationMax = 0.1f;
            foreach (ParticleAnimator anim in childAnims)
            {
                float animationTimeLeft = anim.colorAnimation[0].time;
                if (animationTimeLeft > animationMax)
                    animationMax = animationTimeLeft;
            }
            killTime = animationMax;
        }
        else if (killTimeFromMyParticles && emitter)
        {
			float maxTimeLeft = emitter.maxEnergy + emitter.maxEmission;
			if(maxTimeLeft < 5f)
				killTime = maxTimeLeft;
            else
				killTime = 5f;
        }
        else if (killTimeFromMyParticles && system)
            killTime = system.startLifetime;
        else if (killTimeFromMyParticles && animator)
            killTime = animator.colorAnimation[0].time;
        else
            killTime = 3.0f; //no time found? than set it to 3.0f

        //if we have an overriding time, overwrite the killTime
        if (OverRideTime != 0)
            killTime = OverRideTime;

        // the first OnEnable ran before this, so the fade is counted in here
        killTime += fadeOutTime;
        startFadingTime = killTime - Mathf.Min(fadeOutTime, killTime);
    }

    void OnEnable()
    {
        //if we're set to revive particles than fire them
        if (reviveParticlesOnRespawn)
        {
            if (emitter)
                emitter.emit = true;
            if (system)
                system.Play();
        }

        // the poolEffect stays active for an extra second in case it is still doing an fade from it's animation
        killTime += fadeOutTime;
        //store the fade time start time
        startFadingTime = killTime - Mathf.Min(fadeOutTime, killTime);
        //set our timer to 0 or suffer exploding weirdness
        timer = 0;
    }

    public virtual void Update()
    {
        // while in update, increment the timer
        timer += Time.deltaTime;

        // if the poolEffect is fading, then see if there is any fade that needs to be applied
        if (timer >= startFadingTime)
        {
            //apply the fade percentage to the prefab renderer object
            float alpha = 1 - ((timer - startFadingTime) / fadeOutTime);
            foreach (PoolEffect p in poolers)
            {
                if (p.prefabRef)
                {
                    if (p.prefabRef.renderer)
                        SetTintAlpha(p.prefabRef.renderer.material, alpha);
                }
            }
        }

        // if the poolEffect is past the killTime, it's time to despawn it
        if (timer >= killTime)
        {

            //copy transform properties so we can return it to the pool
            foreach (PoolEffect child in poolers)
            {
                if (child.prefabRef)
                {
                    child.prefabRef.parent = transform.parent;
                    child.prefabRef.transform.position = transform.position;
                    child.prefabRef.transform.rotation = transform.rotation;
                }
            }


            //Despawn this poolEffect since the killTime is past
            gameObject.SetActive(false);
        }
    }

    public void OnDisable()
    {
        // a pool may switch a new copy off before its Start: Start sets the times anew
        if (poolers == null)
            return;
        // undo OnEnable's extra fade time, so it doesn't grow on every respawn
        killTime -= fadeOutTime;
        foreach (PoolEffect p in poolers)
        {
            if (p.prefabRef && p.prefabRef.renderer)
                SetTintAlpha(p.prefabRef.renderer.material, 1);
        }
        if (killChildrenParticlesAtMaxTime)
        {
            foreach (ParticleEmitter child in childEmitters)
                child.ClearParticles();
            foreach (ParticleSystem child in childSystems)
            {
                child.Stop();
                child.Clear();
            }
        }
    }

    // _TintColor is a colour: the fade goes into its alpha
    static void SetTintAlpha(Material material, float alpha)
    {
        Color tint = material.GetColor("_TintColor");
        tint.a = alpha;
        material.SetColor("_TintColor", tint);
    }
}
