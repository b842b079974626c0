// Stand-in for the Unity engine, not the engine: the vector, rotation and number helpers that the
// scripts in src/ call. Angles are in degrees, turned about z, then x, then y, as in the engine.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		public static Vector3 zero
		{
			get {return new Vector3(0, 0, 0);}
		}
		
		public static Vector3 up
		{
			get {return new Vector3(0, 1, 0);}
		}
		
		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
		
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Mathf.Clamp01(t);
		}
	}
	
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;
		
		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}
		
		internal static Quaternion Euler(float x, float y, float z)
		{
			return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
		}
		
		static Quaternion Turn(float x, float y, float z, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float sin = (float)Math.Sin(half);
			return new Quaternion(x * sin, y * sin, z * sin, (float)Math.Cos(half));
		}
		
		internal Vector3 eulerAngles
		{
			get
			{
				double pitch = Math.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1));
				double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
			}
		}
		
		// From 0 up to 360, as the engine gives them.
		static float Degrees(double radians)
		{
			float degrees = (float)(radians * 180 / Math.PI);
			return degrees < 0 ? degrees + 360 : degrees;
		}
		
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			Vector3 f = Normalize(forward);
			Vector3 r = Normalize(Cross(upwards, f));
			Vector3 u = Cross(f, r);
			
			// The rotation whose matrix has the columns r, u and f.
			float trace = r.x + u.y + f.z;
			
			if(trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if(r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if(u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
		}
		
		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
		
		static Vector3 Normalize(Vector3 v)
		{
			return v * (1 / (float)Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z));
		}
		
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			float sign = dot < 0 ? -1 : 1;
			float wa = 1 - t;
			float wb = t * sign;
			
			// Along the shorter arc; nearly equal rotations are blended straight.
			if(dot * sign < 0.9995f)
			{
				double angle = Math.Acos(dot * sign);
				wa = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle));
				wb = (float)(Math.Sin(t * angle) / Math.Sin(angle)) * sign;
			}
			Quaternion q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float length = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}
	
	public static class Mathf
	{
		public static float Clamp01(float value)
		{
			return Clamp(value, 0, 1);
		}
		
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : (value > max ? max : value);
		}
		
		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}
		
		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}
		
		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}
		
		public static int FloorToInt(float f)
		{
			return (int)Math.Floor(f);
		}
		
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color black
		{
			get {return new Color(0, 0, 0, 1);}
		}
		
		public static Color white
		{
			get {return new Color(1, 1, 1, 1);}
		}
	}
	
	public static class Random
	{
		static System.Random generator = new System.Random();
		
		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do
				{
					v = new Vector3(Next(), Next(), Next());
				}
				while(v.x * v.x + v.y * v.y + v.z * v.z > 1);
				return v;
			}
		}
		
		static float Next()
		{
			return (float)generator.NextDouble() * 2 - 1;
		}
	}
}
