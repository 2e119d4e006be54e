// A small replacement for the EZCameraShake package's CameraShaker, written from the game's calls
// (Bolts, PlayerController): shakes its transform, rising over fadeInTime and dying over fadeOutTime, then puts it back.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;

        class Shake
        {
            public float magnitude, roughness, fadeIn, fadeOut, time;
        }

        readonly List<Shake> shakes = new List<Shake>();
        Vector3 restPosition;

        void Awake()
        {
            Instance = this;
            restPosition = transform.localPosition;
        }

        /// <summary>
        /// This stub's ShakeOnce returns nothing, unlike EZCameraShake, whose ShakeOnce hands back
        /// the shake instance it starts.
        /// </summary>
        public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime) =>
            shakes.Add(new Shake { magnitude = magnitude, roughness = roughness, fadeIn = fadeInTime, fadeOut = fadeOutTime });

        void Update()
        {
            if (shakes.Count == 0) return;
            shakes.ForEach(s => s.time += Time.deltaTime);
            shakes.RemoveAll(s => s.time >= s.fadeIn + s.fadeOut);
            var offset = Vector3.zero;
            foreach (var s in shakes)
            {
                float strength = s.time < s.fadeIn ? s.time / s.fadeIn : (s.fadeIn + s.fadeOut - s.time) / s.fadeOut;
                float phase = s.time * s.roughness * 20f;
                offset = offset + new Vector3(MathF.Sin(phase), MathF.Cos(phase * 1.3f)) * (s.magnitude * strength * 0.1f);
            }
            transform.localPosition = restPosition + offset;
        }
    }
}
