// Stand-in for the Unity engine's built-in components (Camera, Renderer, TrailRenderer,
// ParticleSystem, Animator, AudioSource, Rigidbody, Collider, WheelCollider), its plain physics
// queries (Physics.Raycast against every active collider as a sphere), Gizmos and the inspector
// attributes. Nothing is drawn or heard: each keeps the state that the game sets.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        internal const float screenWidth = 1280, screenHeight = 720, fieldOfView = 60;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in Player.Objects)
                {
                    Camera c = o.tag == "MainCamera" && o.activeInHierarchy ? o.GetComponent<Camera>() : null;
                    if (c != null) return c;
                }
                return null;
            }
        }

        /// <summary>A ray through a point of the 1280 by 720 screen, with a vertical field of view of 60 degrees.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
            var local = new Vector3((position.x / screenWidth * 2 - 1) * h * screenWidth / screenHeight, (position.y / screenHeight * 2 - 1) * h, 1);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class Material : Object { }

    public class Sprite : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
    }

    public class TrailRenderer : Renderer
    {
        public bool emitting { get; set; } = true;
    }

    public class ParticleSystem : Component
    {
        internal bool emissionEnabled = true;
        public bool isPlaying { get; private set; } = true;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        public EmissionModule emission => new EmissionModule(this);

        /// <summary>A handle on the system's emission: setting enabled on any copy switches the system.</summary>
        public struct EmissionModule
        {
            private readonly ParticleSystem system;
            internal EmissionModule(ParticleSystem system) { this.system = system; }
            public bool enabled { get => system.emissionEnabled; set => system.emissionEnabled = value; }
        }
    }

    public class Animator : Behaviour
    {
        internal string state;
        internal int plays;
        public float speed { get; set; } = 1;

        public void Play(string stateName) { state = stateName; plays++; }
    }

    public class AudioSource : Behaviour
    {
        internal bool paused;
        public float volume { get; set; } = 1;
        public float pitch { get; set; } = 1;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; paused = false; }
        public void Stop() { isPlaying = false; paused = false; }
        public void Pause() { if (isPlaying) { isPlaying = false; paused = true; } }
        public void UnPause() { if (paused) { isPlaying = true; paused = false; } }
    }

    public class Rigidbody : Component
    {
        /// <summary>The engine's default mass; no scene sets another.</summary>
        internal const float mass = 1;

        /// <summary>The share of sideways speed the tyres' grip takes away each second.</summary>
        internal const float grip = 3;

        public Vector3 velocity { get; set; }
        public Vector3 centerOfMass { get; set; }

        /// <summary>
        /// One physics step: the wheels' motor torque pushes the body along its forward, their
        /// brake torque slows that speed toward a stop and never past it, their grip takes
        /// sideways speed away, and the body moves by its velocity.
        /// </summary>
        internal void Step(float dt)
        {
            WheelCollider[] wheels = GetComponentsInChildren<WheelCollider>();
            if (wheels.Length > 0)
            {
                Vector3 forward = transform.forward, right = transform.right;
                float along = Vector3.Dot(velocity, forward), sideways = Vector3.Dot(velocity, right), pushed = along, braked = 0;
                foreach (WheelCollider wheel in wheels)
                {
                    pushed += wheel.motorTorque / WheelCollider.wheelRadius / mass * dt;
                    braked += wheel.brakeTorque / WheelCollider.wheelRadius / mass * dt;
                }
                pushed = Math.Sign(pushed) * Math.Max(0, Math.Abs(pushed) - braked);
                velocity += forward * (pushed - along) - right * (sideways * Math.Min(1, grip * dt));
            }
            transform.position += velocity * dt;
        }
    }

    public class Collider : Component
    {
        /// <summary>Every collider is a sphere of this radius around its object.</summary>
        internal const float radius = 1;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
    }

    public struct WheelHit
    {
        public Collider collider;
    }

    public class WheelCollider : Collider
    {
        /// <summary>The engine's default wheel radius; no scene sets another.</summary>
        internal const float wheelRadius = 0.5f;
        public float brakeTorque { get; set; }
        public float motorTorque { get; set; }
        public float steerAngle { get; set; }

        /// <summary>Turns a minute, from the forward speed of the rigidbody the wheel belongs to.</summary>
        public float rpm
        {
            get
            {
                Rigidbody body = null;
                for (Transform t = transform; t != null && body == null; t = t.parent) body = t.GetComponent<Rigidbody>();
                return body == null ? 0 : Vector3.Dot(body.velocity, transform.forward) / (2 * (float)Math.PI * wheelRadius) * 60;
            }
        }

        /// <summary>The collider under the wheel, within two units.</summary>
        public bool GetGroundHit(out WheelHit hit)
        {
            bool found = Physics.Raycast(transform.position, Vector3.down, out RaycastHit ground, 2);
            hit = new WheelHit { collider = ground.collider };
            return found;
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);

        /// <summary>The nearest active collider the ray enters; wheels and colliders around the origin are passed by.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            foreach (GameObject o in Player.Objects)
            {
                Collider c = o.activeInHierarchy ? o.GetComponent<Collider>() : null;
                if (c == null || c is WheelCollider) continue;
                Vector3 oc = origin - o.transform.position;
                float b = Vector3.Dot(oc, d), inside = Vector3.Dot(oc, oc) - Collider.radius * Collider.radius;
                if (inside <= 0 || b * b - inside < 0) continue;
                float t = -b - (float)Math.Sqrt(b * b - inside);
                if (t < 0 || t > maxDistance || (hitInfo.collider != null && t >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { collider = c, point = origin + d * t, distance = t };
            }
            return hitInfo.collider != null;
        }
    }

    /// <summary>Gizmos are drawn by the editor; each shape drawn is reported as a log line.</summary>
    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) => Debug.Log($"Gizmos line {from} -> {to} {color}");
        public static void DrawWireSphere(Vector3 center, float radius) => Debug.Log($"Gizmos sphere {center} r {radius} {color}");
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute() { }
        public SpaceAttribute(float height) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
