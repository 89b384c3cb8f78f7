using UnityEngine;
 
public class SetRenderQueue: MonoBehaviour 
{ 
	public int renderQueue; 
	Material mMat; 
	Renderer ren; 
	 
	void  Start() 
	{ 
		ren = GetComponent<Renderer>();
		if (ren == null) 
		{ 
			ParticleSystem ps = GetComponent<ParticleSystem>();
			if (ps != null) 
			{ 
				ren = ps.GetComponent<Renderer>();  
			} 
		} 
	} 
	
	/// <summary>
	/// Each frame applies renderQueue to one copy of the shared material, made on the first frame,
	/// so the shared material is left unchanged.
	/// </summary>
	void Update() 
	{ 
		if (ren != null) 
		{ 
			if (mMat == null) 
			{ 
				mMat = new Material(ren.sharedMaterial); 
			} 
			mMat.renderQueue = renderQueue; 
			ren.material = mMat; 
		} 
	}

	void OnDestroy() 
	{ 
		if (mMat != null) 
		{ 
			Destroy(mMat); 
		} 
	}
}
