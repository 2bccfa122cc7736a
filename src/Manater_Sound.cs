/*
 * Pools sound objects per Type_Sound. PlaySound takes a pooled Sound_Delay or instantiates one
 * from Resources under the main camera, and the object returns itself through CollectSound once
 * its delay has passed. A handed-out object stays out of the queue until then, so overlapping
 * plays of one type create extra instances.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Manater_Sound : MonoBehaviour
{
    private static Manater_Sound _meInstance;
    public static Manater_Sound _Instance {
        get {
            return _meInstance;
        }
    }

    private Dictionary<Type_Sound, Queue<Sound_Delay>> m_SoundList = new Dictionary<Type_Sound, Queue<Sound_Delay>>();
    private Transform m_WorldCamera;

    public bool bSoundOn = true;
    public Transform WorldCamera {
        get {
            if (m_WorldCamera == null) {
                m_WorldCamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
            }
            return m_WorldCamera;
        }
    }

    void Awake() {
        _meInstance = this;
    }

    public Sound_Delay GetFreeSource(Type_Sound SoundType) {
        Sound_Delay sound = null;

        if (m_SoundList.ContainsKey(SoundType)) {
            if (m_SoundList[SoundType].Count > 0) {
                sound = m_SoundList[SoundType].Dequeue();
            }
        }

        if (sound == null) {
            // The prefab path is Sound/ plus the enum name, and the prefab must carry a
            // Sound_Delay; a missing prefab makes PlaySound do nothing.
            GameObject obj = Resources.Load("Sound/" + SoundType.ToString()) as GameObject;
            if (obj == null) {
                return null;
            }
            GameObject newObj = GameObject.Instantiate(obj);
            
            sound = newObj.GetComponent<Sound_Delay>();
            newObj.transform.SetParent(WorldCamera);
            newObj.transform.localPosition = Vector3.zero;
        }

        return sound;
    }

    public void CollectSound(Type_Sound SoundType, Sound_Delay _sound) {
        if (!m_SoundList.ContainsKey(SoundType)) {
            m_SoundList.Add(SoundType, new Queue<Sound_Delay>());
        }

        // There is no duplicate check, so queuing the same object twice would hand it out twice.
        m_SoundList[SoundType].Enqueue(_sound);
    }

    public void PlaySound(Type_Sound _sound) {
        if (!bSoundOn) {
            return;
        }

        Sound_Delay sound = GetFreeSource(_sound);
        if(sound == null) {
            return;
        }

        sound.PlaySound();
    }
}
