// Stand-in for the Unity engine, not the engine: objects and components as the scripts in src/
// use them. There is no parenting, so local and world values are the same.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		
		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}
	}
	
	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;
		public Transform transform;
		
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineHost.objects.Add(this);
		}
		
		public bool activeInHierarchy
		{
			get {return active;}
		}
		
		public Animation animation
		{
			get {return GetComponent<Animation>();}
		}
		
		public AudioSource audio
		{
			get {return GetComponent<AudioSource>();}
		}
		
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T>() where T : Component
		{
			foreach(Component component in components)
			{
				if(component is T)
				{
					return (T)component;
				}
			}
			return null;
		}
		
		public void SetActive(bool value)
		{
			active = value;
			
			foreach(Component component in components)
			{
				Behaviour behaviour = component as Behaviour;
				
				if(behaviour != null && !value)
				{
					behaviour.enableSent = false;
				}
			}
			// Switched on while the engine runs: Awake and OnEnable are sent here and now.
			EngineHost.Wake(this);
		}
		
		public static GameObject Find(string name)
		{
			foreach(GameObject obj in EngineHost.objects)
			{
				if(obj.active && obj.name == name)
				{
					return obj;
				}
			}
			return null;
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public Transform transform
		{
			get {return gameObject.transform;}
		}
		
		public AudioSource audio
		{
			get {return GetComponent<AudioSource>();}
		}
		
		public Camera camera
		{
			get {return GetComponent<Camera>();}
		}
		
		public Renderer renderer
		{
			get {return GetComponent<Renderer>();}
		}
		
		public GUITexture guiTexture
		{
			get {return GetComponent<GUITexture>();}
		}
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
	
	public class Behaviour : Component
	{
		bool on = true;
		internal bool awoken;
		internal bool started;
		internal bool enableSent;
		
		public bool enabled
		{
			get {return on;}
			set
			{
				on = value;
				enableSent = enableSent && value;
				EngineHost.Wake(gameObject);
			}
		}
	}
	
	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}
	
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
		
		public Vector3 localPosition
		{
			get {return position;}
			set {position = value;}
		}
		
		public Vector3 localEulerAngles
		{
			get {return rotation.eulerAngles;}
			set {rotation = Quaternion.Euler(value.x, value.y, value.z);}
		}
		
		// The scripts only move in Space.World.
		public void Translate(Vector3 translation, Space relativeTo)
		{
			position = position + translation;
		}
		
		// Turns in local space.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}
	
	public enum Space
	{
		World,
		Self
	}
	
	public class SerializeField : Attribute
	{
	}
	
	public class ExecuteInEditMode : Attribute
	{
	}
}
