/*
 * Draws one player's particles toward this object. Update looks up the ParticleSystem on
 * Players/PlayerN for the configured player (1 to 4) while that player is not dead. It then
 * switches emission on or off from the matching BuildHealth filling flag. LateUpdate runs after
 * the particles have simulated, so it reads the live particles into a reused buffer, steps each
 * one toward this transform and writes them back.
 */
using UnityEngine;

public class FillHome : MonoBehaviour
{
    public ParticleSystem pSys;
    /// <summary>
    /// Units per second each particle moves. For example, 2 at a deltaTime of 0.02 gives 0.04 per
    /// frame.
    /// </summary>
    public float attraction = 2f;
    /// <summary>
    /// Must match the system's simulation space. When false, the target is made relative to the
    /// system by subtracting its position only.
    /// </summary>
    public bool worldSpaceParticles;
    public int player;
    public GameObject playerObj;
    /// <summary>
    /// Reused each frame to avoid allocations. Grown by InitializeIfNeeded.
    /// </summary>
    private ParticleSystem.Particle[] m_Particles;

    void Update()
    {
        if(player == 1 && !MapChooser.player1Dead)
        {
            // The lookup repeats every frame until the player object exists.
            if (!pSys)
            {
                playerObj = GameObject.Find("Players/Player1");

                if (playerObj)
                {
                    pSys = playerObj.GetComponent<ParticleSystem>();
                }
            }

            else
            {
                // Emission follows the filling flag every frame. Particles already emitted keep
                // being pulled in LateUpdate.
                if (BuildHealth.fillingOne)
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = true;
                }

                else
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = false;
                }
            }
        }

        if (player == 2 && !MapChooser.player2Dead)
        {
            if (!pSys)
            {
                playerObj = GameObject.Find("Players/Player2");

                if (playerObj)
                {
                    pSys = playerObj.GetComponent<ParticleSystem>();
                }
            }

            else
            {
                if (BuildHealth.fillingTwo)
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = true;
                }

                else
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = false;
                }
            }
        }

        if (player == 3 && !MapChooser.player3Dead)
        {
            if (!pSys)
            {
                playerObj = GameObject.Find("Players/Player3");

                if (playerObj)
                {
                    pSys = playerObj.GetComponent<ParticleSystem>();
                }
            }

            else
            {
                if (BuildHealth.fillingThree)
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = true;
                }

                else
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = false;
                }
            }
        }

        if (player == 4 && !MapChooser.player4Dead)
        {
            if (!pSys)
            {
                playerObj = GameObject.Find("Players/Player4");

                if (playerObj)
                {
                    pSys = playerObj.GetComponent<ParticleSystem>();
                }
            }

            else
            {
                if (BuildHealth.fillingFour)
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = true;
                }

                else
                {
                    ParticleSystem.EmissionModule boom = pSys.emission;
                    boom.enabled = false;
                }
            }
        }
    }

    void LateUpdate()
    {
        if (pSys == null)
        {
            return;
        }
        InitializeIfNeeded();
        // A system with maxParticles of 0 yields an empty buffer, so there is nothing to move.
        if (m_Particles.Length < 1)
        {
            return;
        }

        // Returns how many entries at the front of the buffer are live. Only those are moved and
        // written back.
        int numParticlesAlive = pSys.GetParticles(m_Particles);

        Vector3 target = transform.position;

        if (!worldSpaceParticles)
        {
            // Subtracting the system's position ignores its rotation and scale.
            target -= pSys.transform.position;
        }

        for (int i = 0; i < numParticlesAlive; i++)
        {
            m_Particles[i].position = Vector3.MoveTowards(m_Particles[i].position, target, Time.deltaTime * attraction);
        }

        // Passing the live count keeps stale buffer entries from being revived.
        pSys.SetParticles(m_Particles, numParticlesAlive);
    }

    void InitializeIfNeeded()
    {
        // Reallocates only when maxParticles grows, so the buffer never shrinks.
        if (m_Particles == null || m_Particles.Length < pSys.main.maxParticles)
        {
            m_Particles = new ParticleSystem.Particle[pSys.main.maxParticles];
        }
    }
}
