/*
 * Turns one-finger drags in zone 0 of a TouchController into an aim rotation of this object. Start
 * picks angle limits and aim speeds from the loaded scene's name. While the zone is pressed,
 * Update scales the drag by those speeds, adds it to the last aim angles and passes the sum to
 * Aim, which clamps it per scene and writes the Euler angles. The unclamped sums are exposed as
 * static fields.
 */
using UnityEngine;

public class MouseControl : MonoBehaviour
{
    private bool isAiming;
    public static float aimVertRaw;
    public static float aimHorzRaw;
    private float aimHorz;
    private float aimVert;
    public float horzAimSpeed;
    public float vertAimSpeed;
    public TouchController ctrl;
    private float getxtouch;
    private float getytouch;
    private float MIN_AIM_ANGLE_vert;
    private float MAX_AIM_ANGLE_vert;
    private float MIN_AIM_ANGLE_horz;
    private float MAX_AIM_ANGLE_horz;
    public float aimSensitivity = 1f;
    public const int ZONE_AIM = 0;

    private void Start()
    {
        this.getxtouch = CFInput.GetAxis("Mouse X");
        this.getytouch = CFInput.GetAxis("Mouse Y");
        // Limits are set per world whatever the time scale the scene starts with.
        if (Application.loadedLevelName == "Level_3")
        {
            this.MIN_AIM_ANGLE_vert = -10f;
            this.MAX_AIM_ANGLE_vert = 10f;
            this.MIN_AIM_ANGLE_horz = -30f;
            this.MAX_AIM_ANGLE_horz = 30f;
            this.horzAimSpeed = 10f;
            this.vertAimSpeed = 10f;
        }
        if (Application.loadedLevelName == "2nd_World")
        {
            this.MIN_AIM_ANGLE_vert = -5f;
            this.MAX_AIM_ANGLE_vert = 20f;
            this.MIN_AIM_ANGLE_horz = -60f;
            this.MAX_AIM_ANGLE_horz = 60f;
            this.horzAimSpeed = 15f;
            this.vertAimSpeed = 15f;
        }
        if (Application.loadedLevelName == "3rd_World")
        {
            this.MIN_AIM_ANGLE_vert = -10f;
            this.MAX_AIM_ANGLE_vert = 10f;
            this.MIN_AIM_ANGLE_horz = -110f;
            this.MAX_AIM_ANGLE_horz = 110f;
            this.horzAimSpeed = 25f;
            this.vertAimSpeed = 25f;
        }
        // These two scenes set no horizontal limits, and Aim clamps only the vertical angle for
        // them, so horizontal aim turns without bound.
        if ((Application.loadedLevelName == "4th_World") || (Application.loadedLevelName == "5th_World"))
        {
            this.MIN_AIM_ANGLE_vert = -5f;
            this.MAX_AIM_ANGLE_vert = 15f;
            this.horzAimSpeed = 30f;
            this.vertAimSpeed = 30f;
        }
    }

    /// <summary>
    /// Clamps only in the named scenes; in any other scene the limits stay 0 and the angles pass
    /// through unchanged.
    /// </summary>
    public void Aim(float horzAngle, float vertAngle)
    {
        if ((Application.loadedLevelName == "3rd_World") || ((Application.loadedLevelName == "2nd_World") || (Application.loadedLevelName == "Level_3")))
        {
            vertAngle = Mathf.Clamp(vertAngle, this.MIN_AIM_ANGLE_vert, this.MAX_AIM_ANGLE_vert);
            horzAngle = Mathf.Clamp(horzAngle, this.MIN_AIM_ANGLE_horz, this.MAX_AIM_ANGLE_horz);
        }
        if ((Application.loadedLevelName == "4th_World") || (Application.loadedLevelName == "5th_World"))
        {
            vertAngle = Mathf.Clamp(vertAngle, this.MIN_AIM_ANGLE_vert, this.MAX_AIM_ANGLE_vert);
        }
        this.aimVert = vertAngle;
        this.aimHorz = horzAngle;
        // Pitch goes on x and yaw on y, with no roll; with the limits applied, the stored aimVert
        // and aimHorz match what is shown.
        transform.eulerAngles = new Vector3(vertAngle, horzAngle, 0f);
    }

    private void Update()
    {
        if (this.ctrl != null)
        {
            TouchZone zone = this.ctrl.GetZone(ZONE_AIM);
            if (zone.UniPressed())
            {
                float multiTouchDuration = zone.GetMultiTouchDuration();
                Vector2 multiPos = zone.GetMultiPos();
                Vector2 multiDragDelta = zone.GetMultiDragDelta();
                Vector2 multiDragDeltaRaw = zone.GetMultiDragDelta(true);
                // Starting from the clamped stored angles instead of the previous raw sums means
                // dragging past a limit piles up no overshoot, so reversing the drag responds at
                // once.
                aimVertRaw = this.aimVert;
                aimHorzRaw = this.aimHorz;
                Vector2 dragDelta = zone.GetUniDragDelta(TouchCoordSys._percBased, true);
                // The factor is 0.5 here. E.g. in Level_3, with speed 10, a horizontal drag of 0.6
                // adds 0.6 * 0.5 * 10 = 3 degrees, so an aim of 28 becomes 31, which Aim clamps to
                // 30.
                dragDelta = dragDelta * Mathf.Lerp(0.5f, 0.5f, this.aimSensitivity);
                dragDelta.y *= this.vertAimSpeed;
                dragDelta.x *= this.horzAimSpeed;
                aimHorzRaw += dragDelta.x;
                aimVertRaw += dragDelta.y;
                this.Aim(aimHorzRaw, aimVertRaw);
            }
            else
            {
                this.isAiming = false;
            }
            if (zone.JustUniReleased())
            {
                Vector2 releasedUniStartPos = zone.GetReleasedUniStartPos();
                Vector2 releasedUniEndPos = zone.GetReleasedUniEndPos();
                int boxPortion = TouchZone.GetBoxPortion(2, 2, zone.GetReleasedUniStartPos(TouchCoordSys._pixelBased));
                int endBoxPortion = TouchZone.GetBoxPortion(2, 2, zone.GetReleasedUniEndPos(TouchCoordSys._pixelBased));
                Vector2 releasedUniDragVel = zone.GetReleasedUniDragVel();
                Vector2 releasedUniDragVec = zone.GetReleasedUniDragVec();
            }
        }
    }
}
