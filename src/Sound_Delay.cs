/*
 * A pooled sound that plays its AudioSource and, once fDealyTime seconds pass, hands itself back
 * to Manater_Sound under MeType.
 */
using UnityEngine;

public class Sound_Delay : MonoBehaviour {
    public Type_Sound MeType = Type_Sound.Max;
    public float fDealyTime = 0f;
    AudioSource _Audio;
    bool bStart = false;
    float fTime = 0;

    void Init() {
        if (_Audio != null) {
            return;
        }
        _Audio = transform.GetComponent<AudioSource>();
    }

    public void PlaySound() {
        Init();
        _Audio.Play();
        fTime = Time.time;
        bStart = true;
    }

	void Update () {
        if (!bStart) {
            return;
        }

        // MeType must match the type it was loaded for, or the object goes back to another queue;
        // the AudioSource is not stopped when it is collected.
        if (Time.time - fTime > fDealyTime) {
            bStart = false;
            Manater_Sound._Instance.CollectSound(MeType, this);
        }
    }
}
