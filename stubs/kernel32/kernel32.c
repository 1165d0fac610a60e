/* Stands in for Windows' kernel32.dll SetSystemTime: prints the UTC time asked for and changes no clock. */
#include <stdio.h>

typedef struct { unsigned short year, month, dayOfWeek, day, hour, minute, second, milliseconds; } SYSTEMTIME;

int SetSystemTime(const SYSTEMTIME *st)
{
    printf("SetSystemTime %04u-%02u-%02u %02u:%02u:%02u.%03u UTC (clock left as is)\n", st->year, st->month,
           st->day, st->hour, st->minute, st->second, st->milliseconds);
    fflush(stdout);
    return 1;
}
