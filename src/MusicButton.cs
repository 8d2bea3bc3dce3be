/*
 * Cycles a music player through four clips, one per click of buttonD. MusicNum records the clip
 * now playing, so each click stops the source, loads the next clip in the order 1→2→3→4→1 and
 * plays it. Start binds the click and OnDestroy unbinds it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicButton : MonoBehaviour
{
    private int MusicNum;
    [SerializeField] private Button buttonD;
    [SerializeField] private GameObject musicPlayer; // 音乐播放器引用
    [SerializeField] private AudioClip newMusicClip1; // 新的音乐片段1
    [SerializeField] private AudioClip newMusicClip2; // 新的音乐片段2
    [SerializeField] private AudioClip newMusicClip3; // 新的音乐片段3
    [SerializeField] private AudioClip newMusicClip4; // 新的音乐片段4

    void Start()
    {
        // MusicNum starts at 1 with no clip loaded here, so the first click plays clip 2 and clip
        // 1 comes only on the fourth.
        MusicNum = 1;
        // 绑定按钮点击事件
        buttonD.onClick.AddListener(ChangeMusic);
    }


    public void ChangeMusic()
    {
        // 获取音乐播放器并修改其Clip属性，然后播放音乐
        if (musicPlayer != null && musicPlayer.GetComponent<AudioSource>() != null)
        {
            AudioSource audioSource = musicPlayer.GetComponent<AudioSource>();


            audioSource.Stop(); // 先停止当前正在播放的音乐

            if (MusicNum == 1)
            {
                audioSource.clip = newMusicClip2; // 设置新的音乐片段
                MusicNum = 2;
                audioSource.Play(); // 开始播放新的音乐片段
                Debug.Log("2");
            }
            else if (MusicNum == 2)
            {
                audioSource.clip = newMusicClip3; // 设置新的音乐片段
                MusicNum = 3;
                audioSource.Play(); // 开始播放新的音乐片段
                Debug.Log("3");
            }
            else if (MusicNum == 3)
            {
                audioSource.clip = newMusicClip4;
                MusicNum = 4;
                audioSource.Play(); // 开始播放新的音乐片段
                Debug.Log("4");
            }
            else
            {
                audioSource.clip = newMusicClip1; // 设置新的音乐片段
                MusicNum = 1;
                audioSource.Play(); // 开始播放新的音乐片段
                Debug.Log("1");
            }
        }
        else
        {
            Debug.LogError("MusicPlayer game object or AudioSource component is missing.");
        }
    }

    private void OnDestroy()
    {
        buttonD.onClick.RemoveListener(ChangeMusic);
    }

}
