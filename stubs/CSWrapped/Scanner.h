/*
 * Stand-in for the maker's native scanner library: the layout of the objects that its stand-in
 * (Scanner.c, libTorvaDor.CSWrapped.Scanner.so) hands out and the Common stand-in reads
 * (ScanGeometry.c, built into libTorvaDor.CSWrapped.Common.so): scan frames with their corner
 * angles, scanned points and time estimates.
 */
#ifndef SCANNER_H
#define SCANNER_H

#include <math.h>

/* FrameTypeProxy */
#define FT_RECTANGULAR 0

/* A horizontal and a vertical angle in radians (HaVaAnglesProxy). */
typedef struct
{
    double horizontal;
    double vertical;
} HaVaAngles;

/* A scan frame (IFrameProxy); a rectangular frame spans from its upper left to its lower right corner. */
typedef struct
{
    int type;
    HaVaAngles upperLeft;
    HaVaAngles lowerRight;
} ScanFrame;

/* A rectangular frame's horizontal span: from its left to its right edge clockwise (across north if
   it must), within one turn. */
static inline double ScanFrame_HorizontalSpan(const ScanFrame *frame)
{
    double span = fmod(frame->lowerRight.horizontal - frame->upperLeft.horizontal, 2 * M_PI);
    return span < 0 ? span + 2 * M_PI : span;
}

/* A scanned point (I3DPointProxy and its Cartesian3DPoint and OneByteLuminance views). */
typedef struct
{
    double x;
    double y;
    double z;
    unsigned char luminance;
} ScanPoint;

/* Times in seconds (TimeEstimateProxy). */
typedef struct
{
    double elapsed;
    double remaining;
    double predicted;
} TimeEstimate;

#endif
