/*
 * Waits until the Role singleton is no longer transferring, then runs AOIHandler's UpdateRoleDatas
 * coroutine for the stored request on the AOI work channel. The coroutine's completion callback
 * sets IsFinish and removes this helper from AOIHandler.
 */
using UnityEngine;
using SprotoType;

public class AOIHandleHelper{

    public SprotoType.Role_RoleInfoList.request _req;
    public long dispatchRid;
    public bool IsFinish
    {
        get; private set;
    }

    private Coroutine coroutine;

    public AOIHandleHelper(long rid, SprotoType.Role_RoleInfoList.request req)
	{
        dispatchRid = rid;
        _req = req;
    }

    public void HandleRoleData()
    {
        CallWaiter.CallBackByConditios(new CallWaiter.Conditions(() => {
            return !Singleton<Role>.Instance.isTransfering;
        }),()=> {
            // StopHandle may have run while waiting; IsFinish then keeps the coroutine from
            // starting late.
            if (!IsFinish)
                StartCoroutineUpdateRoleDatas();
        });
    }


    private void StartCoroutineUpdateRoleDatas()
    {
        coroutine = SingletonMono<CoroutineMgr>.Instance.StartCoroutine(EWorkType.AOI, SingletonTemplate<AOIHandler>.Instance.UpdateRoleDatas(this, () =>
        {
            IsFinish = true;
            SingletonTemplate<AOIHandler>.Instance.RomoveHandleHelper(this);
        }));
    }

    public void StopHandle()
    {
        // Null while the wait has not fired yet, so only IsFinish guards that case.
        if (coroutine != null)
            SingletonMono<CoroutineMgr>.Instance.StopCoroutine(EWorkType.AOI, coroutine);
        IsFinish = true;
    }
}
