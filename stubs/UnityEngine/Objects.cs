// Stand-in for the Unity engine (not Unity itself): GameObject, Component and Transform with only
// the members the game, its example and its tests call. See Engine.cs for the frame driver.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // A destroyed or missing object tests false, as in Unity.
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }

        public static T FindObjectOfType<T>() where T : Component { return Engine.All<T>().FirstOrDefault(); }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent = null) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>();
            GameObject copy = Copy(source, null, copies);
            copy.name = source.name + "(Clone)";
            foreach (var pair in copies)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, copies);
            copy.transform.parent = parent;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.isPrefab = false;
            Engine.Wake(copy);
            return (T)copies[original];
        }

        static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name) { isPrefab = parent == null, tag = source.tag, layer = source.layer, active = source.active };
            copy.transform.parent = parent;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.localScale = source.transform.localScale;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component c in source.components.Where(c => !(c is Transform)))
                copies[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (Transform child in source.transform) Copy(child.gameObject, copy.transform, copies);
            return copy;
        }

        // Public fields are copied, as Unity's serializer does; references into the copied
        // hierarchy point at the copies, and lists and arrays are copied, not shared.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
            // Only public fields are read, so private fields marked SerializeField keep their
            // defaults in the copy, unlike Unity, which copies them as well.
            foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object value = field.GetValue(from);
                if (value is IDictionary) continue;
                if (value is IList list)
                {
                    IList copied = value is Array array ? Array.CreateInstance(array.GetType().GetElementType(), array.Length) : (IList)Activator.CreateInstance(value.GetType());
                    for (int i = 0; i < list.Count; i++)
                        if (value is Array) copied[i] = Map(list[i], copies); else copied.Add(Map(list[i], copies));
                    value = copied;
                }
                field.SetValue(to, Map(value, copies));
            }
        }

        static object Map(object value, Dictionary<Object, Object> copies)
        {
            return value is Object o && copies.TryGetValue(o, out Object copy) ? copy : value;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        // Stand-in only: a prefab is kept to be copied; it is neither run nor found.
        public bool isPrefab;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        internal bool inScene { get { return !destroyed && (transform.parent == null ? !isPrefab : transform.parent.gameObject.inScene); } }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            // Deactivating sends no OnDisable, unlike Unity, which calls OnDisable on the object's
            // behaviours when it leaves the hierarchy.
            if (!was) Engine.Wake(this);
        }

        public bool CompareTag(string tag) { return this.tag == tag; }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = (T)Attach(new T());
            // Public List<> fields start empty, as Unity's serializer makes them.
            foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(component) == null)
                    field.SetValue(component, Activator.CreateInstance(field.FieldType));
            if (component is MonoBehaviour behaviour && activeInHierarchy && inScene) Engine.Enable(behaviour);
            return component;
        }

        internal Component Attach(Component component)
        {
            component.owner = this;
            components.Add(component);
            return component;
        }

        // Calls the named method on each behaviour of this object, with the value where the
        // method takes one parameter.
        public void SendMessage(string methodName, object value = null)
        {
            // A missing receiver is ignored silently here, unlike Unity, whose default SendMessage
            // logs an error when no behaviour has the method.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) Engine.Call(behaviour, methodName, value);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && o.inScene);
        }
    }

    public class Component : Object
    {
        internal GameObject owner;
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public bool CompareTag(string tag) { return owner.CompareTag(tag); }
        public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
        public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }
    }

    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        public Vector3 position
        {
            // Only the parent's position is added, so a parent's rotation and scale do not move
            // its children, unlike Unity.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// Rotation is stored as the object's own rotation and does not follow its parent, unlike
        /// Unity, where a child's world rotation combines with its parent's.
        /// </summary>
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        /// <summary>
        /// Returns the same angles as eulerAngles, unlike Unity, where local angles are measured
        /// relative to the parent.
        /// </summary>
        public Vector3 localEulerAngles { get { return eulerAngles; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
    }
}
