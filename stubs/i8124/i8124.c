/*
 * STAND-IN for the ICP DAS I-8124 DeviceNet master card, its bus and its driver DLLs
 * (I8124_VCPP_XPe.dll, I8124_eVC.dll). Neither the card nor the maker's driver can be had here:
 * this file plays them so that CI8124SDK (src/CSharp_XPe/_CSharp/I8124_CSharp_XPe.cs) can run.
 * Written from that file's declarations and comments only. Built by i8124.targets with
 * `cc -shared -fPIC` into I8124_VCPP_XPe.dll; I8124_eVC.dll is a symbolic link to the same file.
 *
 * The hardware it plays is read from the environment at the first call:
 *   I8124_SLOTS  the slots that hold a card, comma separated, e.g. "1" or "1,3". Unset: no card.
 *   I8124_NODES  the devices on the bus of each card, "MAC:type:inputBytes:outputBytes",
 *                comma separated, e.g. "5:7:4:2,12:12:8:8". Unset: an empty bus.
 * Each card has its own bus with those devices; a device on it echoes its output bytes as input.
 *
 * Error codes (above every MAC ID, baud rate id and status value these calls answer):
 *   0   no error
 *   101 no card in that slot           102 the card is not active
 *   103 bad argument                   104 not in the scan list
 *   105 already in the scan list       106 no reply yet (nothing sent, no search run)
 *   107 the device is not started      108 the device is not online (not on the bus, or status not 0x00)
 *   109 the attribute was never set    110 the service is not supported (only 0x0E and 0x10)
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define E_OK 0
#define E_NO_CARD 101
#define E_NOT_ACTIVE 102
#define E_BAD_ARG 103
#define E_NOT_IN_LIST 104
#define E_ALREADY 105
#define E_NO_REPLY 106
#define E_NOT_RUNNING 107
#define E_OFFLINE 108
#define E_NO_ATTRIBUTE 109
#define E_BAD_SERVICE 110

#define DLL_VERSION 0x1000      /* 1.0.0.0: bits 12-15 major, 8-11 minor, 4-7 sub, 0-3 release */
#define FIRMWARE_VERSION 0x1100 /* 1.1.0.0 */
#define MAX_MAC 63
#define MAX_BAUD 2
#define MAX_CARDS 16
#define MAX_CONNS 32

struct node { uint8_t mac, type; uint16_t in, out; };   /* a device on the bus */
struct conn { uint8_t type; uint16_t in, out, epr; uint8_t *outdata; };
struct dev { uint8_t mac; uint16_t epr; int started, nconn; struct conn conn[MAX_CONNS]; };

struct card {
    uint8_t slot, mac, baud;
    int active, ndev;
    struct dev dev[MAX_MAC + 1];  /* the scan list, in the order added */
};

static struct node nodes[MAX_MAC + 1];
static int nnodes;
static struct card cards[MAX_CARDS];
static int ncards, loaded;

static void load(void)
{
    const char *s = getenv("I8124_SLOTS"), *n = getenv("I8124_NODES");
    loaded = 1;
    for (; s && *s && ncards < MAX_CARDS; s = strchr(s, ',') ? strchr(s, ',') + 1 : "") {
        char *end;
        long slot = strtol(s, &end, 10);
        if (end != s && slot >= 0 && slot <= 255)
            cards[ncards++].slot = (uint8_t)slot;
    }
    for (; n && *n && nnodes <= MAX_MAC; n = strchr(n, ',') ? strchr(n, ',') + 1 : "") {
        unsigned mac, type, in, out;
        if (sscanf(n, "%u:%u:%u:%u", &mac, &type, &in, &out) == 4 && mac <= MAX_MAC)
            nodes[nnodes++] = (struct node){ mac, type, in, out };
    }
}

static struct node *node_at(uint8_t mac)
{
    for (int i = 0; i < nnodes; i++)
        if (nodes[i].mac == mac)
            return &nodes[i];
    return NULL;
}

/* Finds the card in a slot: E_OK when it is there and active. */
static uint32_t card_at(uint8_t slot, struct card **c)
{
    if (!loaded)
        load();
    for (int i = 0; i < ncards; i++)
        if (cards[i].slot == slot) {
            *c = &cards[i];
            return cards[i].active ? E_OK : E_NOT_ACTIVE;
        }
    return E_NO_CARD;
}

#define CARD(slot) struct card *c; { uint32_t e = card_at(slot, &c); if (e) return e; }

static void stop_all(struct card *c)
{
    for (int i = 0; i < c->ndev; i++)
        c->dev[i].started = 0;
}

uint32_t I8124_TotalI8124Module(uint8_t *TotalModules, uint8_t *SlotNoList)
{
    if (!loaded)
        load();
    *TotalModules = (uint8_t)ncards;
    for (int i = 0; SlotNoList && i < ncards; i++)
        SlotNoList[i] = cards[i].slot;
    return E_OK;
}

uint32_t I8124_ActiveModule(uint8_t cSlot)
{
    struct card *c;
    uint32_t e = card_at(cSlot, &c);
    if (e == E_NO_CARD)
        return e;
    c->active = 1;
    return E_OK;
}

uint32_t I8124_CloseModule(uint8_t cSlot)
{
    CARD(cSlot);
    stop_all(c);
    c->active = 0;
    return E_OK;
}

uint32_t I8124_GetDLLVersion(void)
{
    return DLL_VERSION;
}

uint32_t I8124_GetFirmwareVersion(uint8_t cSlot)
{
    CARD(cSlot);
    return FIRMWARE_VERSION;
}

uint32_t I8124_ResetFirmware(uint8_t cSlot)
{
    CARD(cSlot);
    stop_all(c);
    for (int i = 0; i < c->ndev; i++)
        for (int k = 0; k < c->dev[i].nconn; k++)
            memset(c->dev[i].conn[k].outdata, 0, c->dev[i].conn[k].out);
    return E_OK;
}

uint32_t I8124_GetMasterMACID(uint8_t cSlot)
{
    CARD(cSlot);
    return c->mac;
}

uint32_t I8124_SetMasterMACID(uint8_t cSlot, uint8_t MasterMACID)
{
    CARD(cSlot);
    if (MasterMACID > MAX_MAC)
        return E_BAD_ARG;
    c->mac = MasterMACID;
    return E_OK;
}

uint32_t I8124_GetBaudRate(uint8_t cSlot)
{
    CARD(cSlot);
    return c->baud;
}

uint32_t I8124_SetBaudRate(uint8_t cSlot, uint8_t BaudRate)
{
    CARD(cSlot);
    if (BaudRate > MAX_BAUD)
        return E_BAD_ARG;
    c->baud = BaudRate;
    return E_OK;
}

/* Bit 0: a device on the bus has the master's MAC ID; bit 3: bus power; bit 4: idle (nothing started). */
uint32_t I8124_GetMasterStatus(uint8_t cSlot)
{
    CARD(cSlot);
    uint32_t status = 0x08 | (node_at(c->mac) ? 0x01 : 0);
    int started = 0;
    for (int i = 0; i < c->ndev; i++)
        started |= c->dev[i].started;
    return started ? status : status | 0x10;
}
