/*
 * Two buttons drive an install test: one copies AAA.apk from streaming assets into persistent
 * storage unless it exists, the other passes that path to InstallApk.Install and logs its result.
 */
using System.Collections;
using SyneRio.InstallApk;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace SyneRio.InstallApk.Test
{
    public class Test : MonoBehaviour
    {
        public Button btnMove;
        public Button btnInstall;
        void Start()
        {
            btnMove.onClick.AddListener(() =>
            {
                StartCoroutine(Move());
            });
            
            btnInstall.onClick.AddListener(() =>
            {
                Debug.Log(InstallApk.Install(Application.persistentDataPath + "/AAA.apk"));

            });
            
            
        }

        IEnumerator Move()
        {
            if (!System.IO.File.Exists(Application.persistentDataPath + "/AAA.apk"))
            {
                var request = UnityWebRequest.Get(Application.streamingAssetsPath + "/AAA.apk");
                
                
                // The coroutine resumes here only after the request finishes.
                yield return request.SendWebRequest();
            
            
                // Install reads this same persistent path, so Move must complete before Install is
                // pressed.
                System.IO.File.WriteAllBytes(Application.persistentDataPath + "/AAA.apk", request.downloadHandler.data);
            }
            else
            {
                print("¥Ê‘⁄£°");
            }
            
        }
    }
}
