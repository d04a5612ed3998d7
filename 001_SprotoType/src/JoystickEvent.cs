/*
 * Turns virtual joystick input into tile-by-tile movement of the main role. OnMove maps the stick
 * vector to one of eight directions in m_lastDir, and OnMoveStart and OnMoveEnd set and clear
 * m_MoveFlag. While the flag is set and the role is idle, FixedUpdate walks up to six walkable
 * tiles from the role's position in that direction and has MainLogic move the role there. A change
 * of stick direction cancels the current move, and the static StopMove clears the active direction
 * and cancels the move from outside.
 */
using UnityEngine;

/// <summary>
/// 虚拟摇杆事件
/// </summary>
public class JoystickEvent : MonoBehaviour
{
    MainLogic m_MainLogic = Singleton<MainLogic>.Instance;
    MapLogic m_MapLogic = Singleton<MapLogic>.Instance;

    /// <summary>
    /// Static, so one value is shared by every instance and by StopMove; it holds the direction of
    /// the last move issued, while m_lastDir holds the stick's latest direction.
    /// </summary>
    static DirEnum m_curDir = DirEnum.NONE;
    private DirEnum m_lastDir = DirEnum.NONE;

    private bool m_MoveFlag = false;

    public static void StopMove()
    {
        m_curDir = DirEnum.NONE;

        if (Singleton<MainLogic>.Instance.m_MainRoleScript)
        {
            Singleton<MainLogic>.Instance.m_MainRoleScript.CancleMove(false, false);
        }
    }

    /// <summary>
    /// A tile can be entered only if both coordinates have entries in the tile dictionary and its
    /// MapTilePrefab reports it walkable.
    /// </summary>
    private bool CheckCanMove(int x, int y)
    {
        return m_MapLogic.m_TileGameObject.ContainsKey(x) && m_MapLogic.m_TileGameObject[x].ContainsKey(y) && m_MapLogic.m_TileGameObject[x][y].GetComponent<MapTilePrefab>().IsWalkAble();
    }

    void FixedUpdate()
    {
        if (!gameObject.activeSelf)
        {
            return;
        }

        //虚拟摇杆改变方向,取消人物移动
        if (m_curDir != DirEnum.NONE && m_curDir != m_lastDir)
        {
            m_MainLogic.m_MainRoleScript.CancleMove(false, false);
        }

        //开始摇杆移动
        if (m_MoveFlag && !m_MainLogic.m_MainRoleScript.isRoleMoving())
        {
            Vector3 targetPos = new Vector3(Role.Instance.roleAttr.nowPos.x, Role.Instance.roleAttr.nowPos.y);

            //将方向转换成xy目标坐标
            int i = 6;
            for (; i > 0; --i)
            {
                if (m_lastDir == DirEnum.RIGHT)
                {
                    if (CheckCanMove((int)targetPos.x + 1, (int)targetPos.y + 1))
                    {
                        targetPos.x += 1;
                        targetPos.y += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.RIGHT_DOWN)
                {
                    if (CheckCanMove((int)targetPos.x, (int)targetPos.y + 1))
                    {
                        targetPos.y += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.DOWN)
                {
                    if (CheckCanMove((int)targetPos.x - 1, (int)targetPos.y + 1))
                    {
                        targetPos.x -= 1;
                        targetPos.y += 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.LEFT_DOWN)
                {
                    if (CheckCanMove((int)targetPos.x - 1, (int)targetPos.y))
                    {
                        targetPos.x -= 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.LEFT)
                {
                    if (CheckCanMove((int)targetPos.x - 1, (int)targetPos.y - 1))
                    {
                        targetPos.x -= 1;
                        targetPos.y -= 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.LEFT_UP)
                {
                    if (CheckCanMove((int)targetPos.x, (int)targetPos.y - 1))
                    {
                        targetPos.y -= 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.UP)
                {
                    if (CheckCanMove((int)targetPos.x + 1, (int)targetPos.y - 1))
                    {
                        targetPos.x += 1;
                        targetPos.y -= 1;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (m_lastDir == DirEnum.RIGHT_UP)
                {
                    if (CheckCanMove((int)targetPos.x + 1, (int)targetPos.y))
                    {
                        targetPos.x += 1;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // i is still 6 only when the first step was blocked, and then no move is issued; any
            // other outcome sends the tile reached.
            if (i != 6)
            {
                m_curDir = m_lastDir;
                m_MainLogic.MainRoleMove(targetPos);
            }
        }
    }

    public void OnMoveEnd()
    {
        m_MoveFlag = false;
    }

    public void OnMoveStart()
    {
        m_MoveFlag = true;
    }

    /// <summary>
    /// Tests threshold bands on x and y in order, and the first match wins: (0.9, 0.1) is RIGHT and
    /// (0.5, 0.5) is RIGHT_UP. A vector that falls in no band, such as (0.5, -0.9), leaves
    /// m_lastDir unchanged.
    /// </summary>
    public void OnMove(Vector2 move)
    {
        if (move.x > 0 && move.y <= 0.2f && move.y >= -0.2f)
        {
            m_lastDir = DirEnum.RIGHT;
            return;
        }
        else if (move.x > 0 && move.y <= -0.2f && move.y >= -0.8f)
        {
            m_lastDir = DirEnum.RIGHT_DOWN;
            return;
        }
        else if (move.x <= 0.1f && move.x >= -0.1f && move.y <= -0.8f && move.y >= -1f)
        {
            m_lastDir = DirEnum.DOWN;
            return;
        }
        else if (move.x < 0 && move.y <= -0.2f && move.y >= -0.8f)
        {
            m_lastDir = DirEnum.LEFT_DOWN;
            return;
        }
        else if (move.x < 0 && move.y <= 0.2f && move.y >= -0.2f)
        {
            m_lastDir = DirEnum.LEFT;
            return;
        }
        else if (move.y > 0 && move.x <= -0.2f && move.x >= -0.8f)
        {
            m_lastDir = DirEnum.LEFT_UP;
            return;
        }
        else if (move.y > 0 && move.x <= 0.2f && move.x >= -0.2f)
        {
            m_lastDir = DirEnum.UP;
            return;
        }
        else if (move.y > 0 && move.x <= 0.8f && move.x >= 0.2f)
        {
            m_lastDir = DirEnum.RIGHT_UP;
        }
    }
}
