/*
 * Empty component that requires a ParticleEmitter and is listed under Particles.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleEmitter))]
[AddComponentMenu("Particles/Custom Mesh Particle Emitter")]
public class CustomMeshParticleEmitter : MonoBehaviour {}
