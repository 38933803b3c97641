/*
 * Part of the stand-in for the maker's native TorvaDor.CSWrapped.Common.dll, built together with
 * Common.c into libTorvaDor.CSWrapped.Common.so: the common types the scanner stand-in
 * (Scanner.c) hands out, read through the Common wrappers. A rectangular scan frame with its
 * corner angles, spans and vertical limits, angle pairs (HaVaAngles), time estimates and scanned
 * points (cartesian coordinates with a one byte luminance). Objects are the plain structs of Scanner.h; each view of
 * an object (a point and its cartesian or luminance part) is the object itself.
 */
#include <math.h>
#include <stdlib.h>
#include "Scanner.h"

/* ---- Frames ---- */

int CSharp_IFrameProxy_getFrameType(ScanFrame *frame)
{
    return frame->type;
}

ScanFrame *CSharp_IFrameProxy_clone(ScanFrame *frame)
{
    ScanFrame *copy = malloc(sizeof(ScanFrame));
    *copy = *frame;
    return copy;
}

void CSharp_delete_IFrameProxy(ScanFrame *frame)
{
    free(frame);
}

ScanFrame *CSharp_IFrameProxy_getFrameRectangular(ScanFrame *frame)
{
    return frame != NULL && frame->type == FT_RECTANGULAR ? frame : NULL;
}

ScanFrame *CSharp_IFrameRectangularProxy_SWIGUpcast(ScanFrame *frame)
{
    return frame;
}

/* The corners belong to the frame. */
HaVaAngles *CSharp_IFrameRectangularProxy_getUpperLeftCorner(ScanFrame *frame)
{
    return &frame->upperLeft;
}

HaVaAngles *CSharp_IFrameRectangularProxy_getLowerRightCorner(ScanFrame *frame)
{
    return &frame->lowerRight;
}

void CSharp_IFrameRectangularProxy_setOppositeCorners(ScanFrame *frame, HaVaAngles *upperLeft, HaVaAngles *lowerRight)
{
    frame->upperLeft = *upperLeft;
    frame->lowerRight = *lowerRight;
}

/* A frame's vertical limits: from the zenith to the nadir (face one). */
ScanFrame *CSharp_IFrameProxy_getFrameVerticalLimits(ScanFrame *frame) { return frame; }
double CSharp_IFrameVerticalLimitsProxy_getVerticalLimitMin(ScanFrame *frame) { return 0.0; }
double CSharp_IFrameVerticalLimitsProxy_getVerticalLimitMax(ScanFrame *frame) { return M_PI; }

/* A rectangular frame's spans (its corners within one turn): from its left to its right edge
   clockwise, from its upper to its lower edge. */
ScanFrame *CSharp_IFrameProxy_getFrameBounds(ScanFrame *frame) { return frame; }

double CSharp_IFrameBoundsProxy_getHorizontalSpan(ScanFrame *frame) { return ScanFrame_HorizontalSpan(frame); }

double CSharp_IFrameBoundsProxy_getVerticalSpan(ScanFrame *frame)
{
    return frame->lowerRight.vertical - frame->upperLeft.vertical;
}

/* ---- Angle pairs ---- */

HaVaAngles *CSharp_new_HaVaAnglesProxy(double horizontal, double vertical)
{
    HaVaAngles *angles = malloc(sizeof(HaVaAngles));
    angles->horizontal = horizontal;
    angles->vertical = vertical;
    return angles;
}

void CSharp_delete_HaVaAnglesProxy(HaVaAngles *angles)
{
    free(angles);
}

double CSharp_HaVaAnglesProxy_getHorizontalAngle(HaVaAngles *angles)
{
    return angles->horizontal;
}

double CSharp_HaVaAnglesProxy_getVerticalAngle(HaVaAngles *angles)
{
    return angles->vertical;
}

/* ---- Time estimates ---- */

double CSharp_TimeEstimateProxy_getTimeElapsed(TimeEstimate *estimate) { return estimate->elapsed; }
double CSharp_TimeEstimateProxy_getTimeRemaining(TimeEstimate *estimate) { return estimate->remaining; }
double CSharp_TimeEstimateProxy_getPredictedDuration(TimeEstimate *estimate) { return estimate->predicted; }

/* ---- Points (they belong to the point set that holds them) ---- */

ScanPoint *CSharp_I3DPointProxy_SWIGUpcast(ScanPoint *point) { return point; }
ScanPoint *CSharp_I3DPointProxy_getCartesian3DPoint(ScanPoint *point) { return point; }
ScanPoint *CSharp_Cartesian3DPointProxy_SWIGUpcast(ScanPoint *point) { return point; }
ScanPoint *CSharp_Cartesian2DPointProxy_SWIGUpcast(ScanPoint *point) { return point; }
double CSharp_Cartesian2DPointProxy_getX(ScanPoint *point) { return point->x; }
double CSharp_Cartesian2DPointProxy_getY(ScanPoint *point) { return point->y; }
double CSharp_Cartesian3DPointProxy_getZ(ScanPoint *point) { return point->z; }
ScanPoint *CSharp_I2DPointProxy_getLuminance(ScanPoint *point) { return point; }
ScanPoint *CSharp_ILuminanceProxy_getOneByteLuminance(ScanPoint *point) { return point; }
ScanPoint *CSharp_IOneByteLuminanceProxy_SWIGUpcast(ScanPoint *point) { return point; }
unsigned char CSharp_IOneByteLuminanceProxy_getLuminance(ScanPoint *point) { return point->luminance; }
