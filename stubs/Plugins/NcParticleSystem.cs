// Stand-in for NcParticleSystem (the effects package's particle component): a component to enable; it draws nothing.
using UnityEngine;

public class NcParticleSystem : MonoBehaviour { }
