/*
 * Plays a two-second particle burst with sound on request through a shared instance, which Start
 * sets to this object and the getter otherwise finds in the scene.
 */
using UnityEngine;

public class EmitShineParticles : MonoBehaviour {

	private static EmitShineParticles instance;

	public static EmitShineParticles Instance
	{
		get 
		{ 
			if (instance == null) 
			{ 
				instance = (EmitShineParticles)FindObjectOfType(typeof(EmitShineParticles)); 
			} 
			
			return instance; 
		}
		set
		{
			instance = value;
		}
	}

	void Start () {
		instance = this;
	}

	public void EmitTheParticles(){
		this.GetComponent<ParticleEmitter>().emit = true;

		this.GetComponent<AudioSource>().Play();

		Invoke ("StopEmittingParticles", 2);
	}

	void StopEmittingParticles(){
		this.GetComponent<AudioSource>().Stop();
		this.GetComponent<ParticleEmitter>().emit = false;
	}
}
