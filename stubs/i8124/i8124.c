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
struct attr { uint16_t cls, inst; uint8_t id; uint16_t len; uint8_t *data; struct attr *next; };
struct reply { uint32_t status; uint16_t len; uint8_t *data; };  /* status E_NO_REPLY: nothing sent */

struct card {
    uint8_t slot, mac, baud;
    int active, ndev, searched, nfound;
    struct dev dev[MAX_MAC + 1];  /* the scan list, in the order added */
    struct node found[MAX_MAC + 1];  /* the last search's result */
    struct attr *attrs[MAX_MAC + 1];  /* each bus device's attributes, by MAC ID */
    struct reply get[MAX_MAC + 1], set[MAX_MAC + 1], msg[MAX_MAC + 1];  /* the last ones sent, by MAC ID */
};

static struct node nodes[MAX_MAC + 1];
static int nnodes;
static struct card cards[MAX_CARDS];
static int ncards, loaded;

static void store(struct card *c, uint8_t mac, uint16_t cls, uint16_t inst, uint8_t id, uint16_t len, const uint8_t *data);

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
    for (int i = 0; i < ncards; i++)
        for (int k = 0; k < MAX_MAC + 1; k++) {
            cards[i].get[k].status = cards[i].set[k].status = cards[i].msg[k].status = E_NO_REPLY;
            if (k < nnodes)   /* the identity's device type: class 1, instance 1, attribute 2 */
                store(&cards[i], nodes[k].mac, 1, 1, 2, 2, (uint8_t[]){ nodes[k].type, 0 });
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

/* Starts (on) or stops every device in the scan list. */
static void run_all(struct card *c, int on)
{
    for (int i = 0; i < c->ndev; i++)
        c->dev[i].started = on;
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
    run_all(c, 0);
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
    run_all(c, 0);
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

/* ---- search ---- */

static uint32_t search(struct card *c, int all, uint16_t count, const uint8_t *macs)
{
    c->searched = 1;
    c->nfound = 0;
    for (int i = 0; i < nnodes; i++) {
        int wanted = all;
        for (int k = 0; k < count && !wanted; k++)
            wanted = macs[k] == nodes[i].mac;
        if (wanted)
            c->found[c->nfound++] = nodes[i];
    }
    return E_OK;
}

uint32_t I8124_SearchAllDevices(uint8_t cSlot)
{
    CARD(cSlot);
    return search(c, 1, 0, NULL);
}

uint32_t I8124_SearchSpecificDevice(uint8_t cSlot, uint16_t ListCount, uint8_t *DesMACIDList)
{
    CARD(cSlot);
    if (ListCount && !DesMACIDList)
        return E_BAD_ARG;
    return search(c, 0, ListCount, DesMACIDList);
}

uint32_t I8124_IsSearchOK(uint8_t cSlot)
{
    CARD(cSlot);
    return c->searched ? E_OK : E_NO_REPLY;
}

/* Gives the count; fills each array that is not NULL. */
uint32_t I8124_GetSearchedDevices(uint8_t cSlot, uint16_t *TotalDevices, uint8_t *DesMACID, uint8_t *Type,
                                  uint16_t *DeviceInputLen, uint16_t *DeviceOutputLen)
{
    CARD(cSlot);
    if (!c->searched)
        return E_NO_REPLY;
    *TotalDevices = (uint16_t)c->nfound;
    for (int i = 0; i < c->nfound; i++) {
        if (DesMACID) DesMACID[i] = c->found[i].mac;
        if (Type) Type[i] = c->found[i].type;
        if (DeviceInputLen) DeviceInputLen[i] = c->found[i].in;
        if (DeviceOutputLen) DeviceOutputLen[i] = c->found[i].out;
    }
    return E_OK;
}

/* ---- the scan list ---- */

static struct dev *dev_at(struct card *c, uint8_t mac)
{
    for (int i = 0; i < c->ndev; i++)
        if (c->dev[i].mac == mac)
            return &c->dev[i];
    return NULL;
}

static struct conn *conn_at(struct dev *d, uint8_t type)
{
    for (int k = 0; d && k < d->nconn; k++)
        if (d->conn[k].type == type)
            return &d->conn[k];
    return NULL;
}

static uint32_t add_device(struct card *c, uint8_t mac, uint16_t epr)
{
    if (mac > MAX_MAC)
        return E_BAD_ARG;
    if (dev_at(c, mac))
        return E_ALREADY;
    c->dev[c->ndev++] = (struct dev){ .mac = mac, .epr = epr };
    return E_OK;
}

static uint32_t add_conn(struct card *c, uint8_t mac, uint8_t type, uint16_t in, uint16_t out, uint16_t epr)
{
    struct dev *d = dev_at(c, mac);
    if (!d)
        return E_NOT_IN_LIST;
    if (conn_at(d, type))
        return E_ALREADY;
    if (d->nconn == MAX_CONNS)
        return E_BAD_ARG;
    d->conn[d->nconn++] = (struct conn){ type, in, out, epr, calloc(out ? out : 1, 1) };
    return E_OK;
}

static void remove_device(struct card *c, struct dev *d)
{
    for (int k = 0; k < d->nconn; k++)
        free(d->conn[k].outdata);
    memmove(d, d + 1, (size_t)(&c->dev[--c->ndev] - d) * sizeof *d);
}

uint32_t I8124_AddDevice(uint8_t cSlot, uint8_t DesMACID, uint16_t Explicit_EPR)
{
    CARD(cSlot);
    return add_device(c, DesMACID, Explicit_EPR);
}

uint32_t I8124_RemoveDevice(uint8_t cSlot, uint8_t DesMACID)
{
    CARD(cSlot);
    struct dev *d = dev_at(c, DesMACID);
    if (!d)
        return E_NOT_IN_LIST;
    remove_device(c, d);
    return E_OK;
}

uint32_t I8124_AddIOConnection(uint8_t cSlot, uint8_t DesMACID, uint8_t ConType, uint16_t DeviceInputLen,
                               uint16_t DeviceOutputLen, uint16_t EPR)
{
    CARD(cSlot);
    return add_conn(c, DesMACID, ConType, DeviceInputLen, DeviceOutputLen, EPR);
}

uint32_t I8124_RemoveIOConnection(uint8_t cSlot, uint8_t DesMACID, uint8_t ConType)
{
    CARD(cSlot);
    struct dev *d = dev_at(c, DesMACID);
    struct conn *k = conn_at(d, ConType);
    if (!k)
        return E_NOT_IN_LIST;
    free(k->outdata);
    memmove(k, k + 1, (size_t)(&d->conn[--d->nconn] - k) * sizeof *k);
    return E_OK;
}

/* One entry per I/O connection, in scan-list order; the count alone when the arrays are NULL. */
uint32_t I8124_GetScanList(uint8_t cSlot, uint16_t *TotalDevices, uint8_t *DesMACIDList, uint8_t *ConnectionTypeList,
                           uint16_t *InputDataLenList, uint16_t *OutputDataLenList, uint16_t *EPR_List)
{
    CARD(cSlot);
    int n = 0;
    for (int i = 0; i < c->ndev; i++)
        for (int k = 0; k < c->dev[i].nconn; k++, n++) {
            struct conn *q = &c->dev[i].conn[k];
            if (DesMACIDList) DesMACIDList[n] = c->dev[i].mac;
            if (ConnectionTypeList) ConnectionTypeList[n] = q->type;
            if (InputDataLenList) InputDataLenList[n] = q->in;
            if (OutputDataLenList) OutputDataLenList[n] = q->out;
            if (EPR_List) EPR_List[n] = q->epr;
        }
    *TotalDevices = (uint16_t)n;
    return E_OK;
}

uint32_t I8124_GetDeviceInfoFromScanList(uint8_t cSlot, uint8_t DesMACID, uint16_t *ListCount,
                                         uint8_t *ConnectionTypeList, uint16_t *InputDataLenList,
                                         uint16_t *OutputDataLenList, uint16_t *EPRList)
{
    CARD(cSlot);
    struct dev *d = dev_at(c, DesMACID);
    if (!d)
        return E_NOT_IN_LIST;
    *ListCount = (uint16_t)d->nconn;
    for (int k = 0; k < d->nconn; k++) {
        if (ConnectionTypeList) ConnectionTypeList[k] = d->conn[k].type;
        if (InputDataLenList) InputDataLenList[k] = d->conn[k].in;
        if (OutputDataLenList) OutputDataLenList[k] = d->conn[k].out;
        if (EPRList) EPRList[k] = d->conn[k].epr;
    }
    return E_OK;
}

uint32_t I8124_ClearAllConfig(uint8_t cSlot)
{
    CARD(cSlot);
    while (c->ndev)
        remove_device(c, &c->dev[0]);
    return E_OK;
}

/* Replaces the whole scan list with the entries given; refused whole when one is bad or repeated. */
uint32_t I8124_ImportEEPROM(uint8_t cSlot, uint16_t ListCount, uint8_t *DesMACIDList, uint8_t *ConnectionTypeList,
                            uint16_t *InputDataLenList, uint16_t *OutputDataLenList, uint16_t *EPR_List)
{
    CARD(cSlot);
    if (ListCount && !(DesMACIDList && ConnectionTypeList && InputDataLenList && OutputDataLenList && EPR_List))
        return E_BAD_ARG;
    for (int i = 0; i < ListCount; i++) {
        if (DesMACIDList[i] > MAX_MAC)
            return E_BAD_ARG;
        for (int j = 0; j < i; j++)
            if (DesMACIDList[j] == DesMACIDList[i] && ConnectionTypeList[j] == ConnectionTypeList[i])
                return E_ALREADY;
    }
    I8124_ClearAllConfig(cSlot);
    for (int i = 0; i < ListCount; i++) {
        add_device(c, DesMACIDList[i], 0);
        uint32_t e = add_conn(c, DesMACIDList[i], ConnectionTypeList[i], InputDataLenList[i],
                              OutputDataLenList[i], EPR_List[i]);
        if (e)
            return e;
    }
    return E_OK;
}

/* ---- running devices ---- */

static uint32_t run_one(uint8_t cSlot, uint8_t mac, int on)
{
    CARD(cSlot);
    struct dev *d = dev_at(c, mac);
    if (!d)
        return E_NOT_IN_LIST;
    d->started = on;
    return E_OK;
}

uint32_t I8124_StartDevice(uint8_t cSlot, uint8_t DesMACID)
{
    return run_one(cSlot, DesMACID, 1);
}

uint32_t I8124_StopDevice(uint8_t cSlot, uint8_t DesMACID)
{
    return run_one(cSlot, DesMACID, 0);
}

uint32_t I8124_StartAllDevice(uint8_t cSlot)
{
    CARD(cSlot);
    run_all(c, 1);
    return E_OK;
}

uint32_t I8124_StopAllDevice(uint8_t cSlot)
{
    CARD(cSlot);
    run_all(c, 0);
    return E_OK;
}

static uint32_t slave_status(struct card *c, uint8_t mac)
{
    struct node *n = node_at(mac);
    struct dev *d = dev_at(c, mac);
    if (!n)
        return 0xC2;
    if (mac == c->mac)
        return 0xC1;
    for (int k = 0; d && k < d->nconn; k++)
        if (d->conn[k].in != n->in || d->conn[k].out != n->out)
            return 0xC0;
    return 0x00;
}

uint32_t I8124_GetSlaveStatus(uint8_t cSlot, uint8_t DesMACID)
{
    CARD(cSlot);
    if (DesMACID > MAX_MAC)
        return E_BAD_ARG;
    return slave_status(c, DesMACID);
}

/* ---- I/O data ---- */

/* A connection's input: its own output bytes echoed, cut or zero-padded, while its device runs online. */
static void input_of(struct card *c, struct dev *d, struct conn *q, uint8_t *data)
{
    memset(data, 0, q->in);
    if (d->started && slave_status(c, d->mac) == 0x00)
        memcpy(data, q->outdata, q->in < q->out ? q->in : q->out);
}

uint32_t I8124_WriteOutputData(uint8_t cSlot, uint8_t DesMACID, uint8_t ConType, uint16_t IOLen, uint8_t *IODATA)
{
    CARD(cSlot);
    struct conn *q = conn_at(dev_at(c, DesMACID), ConType);
    if (!q)
        return E_NOT_IN_LIST;
    if (IOLen != q->out || (IOLen && !IODATA))
        return E_BAD_ARG;
    memcpy(q->outdata, IODATA, IOLen);
    return E_OK;
}

uint32_t I8124_ReadInputData(uint8_t cSlot, uint8_t DesMACID, uint8_t ConType, uint16_t *IOLen, uint8_t *IODATA)
{
    CARD(cSlot);
    struct dev *d = dev_at(c, DesMACID);
    struct conn *q = conn_at(d, ConType);
    if (!q)
        return E_NOT_IN_LIST;
    if (!d->started)
        return E_NOT_RUNNING;
    if (slave_status(c, DesMACID) != 0x00)
        return E_OFFLINE;
    *IOLen = q->in;
    if (IODATA)
        input_of(c, d, q, IODATA);
    return E_OK;
}

uint32_t I8124_ReadbackOutputData(uint8_t cSlot, uint8_t DesMACID, uint8_t ConType, uint16_t *IOLen, uint8_t *IODATA)
{
    CARD(cSlot);
    struct conn *q = conn_at(dev_at(c, DesMACID), ConType);
    if (!q)
        return E_NOT_IN_LIST;
    *IOLen = q->out;
    if (IODATA)
        memcpy(IODATA, q->outdata, q->out);
    return E_OK;
}

/* ---- the I/O image: every connection's inputs (or outputs) in scan-list order, back to back ---- */

enum area { READ_INPUT, WRITE_OUTPUT, READ_OUTPUT };

static uint32_t area(uint8_t cSlot, uint16_t Offset, uint16_t DataLen, uint8_t *DataArray, enum area what)
{
    CARD(cSlot);
    uint32_t size = 0, start = Offset, end = (uint32_t)Offset + DataLen;
    for (int i = 0; i < c->ndev; i++)
        for (int k = 0; k < c->dev[i].nconn; k++)
            size += what == READ_INPUT ? c->dev[i].conn[k].in : c->dev[i].conn[k].out;
    if (end > size || (DataLen && !DataArray))
        return E_BAD_ARG;
    uint32_t at = 0;
    for (int i = 0; i < c->ndev; i++)
        for (int k = 0; k < c->dev[i].nconn; k++) {
            struct conn *q = &c->dev[i].conn[k];
            uint16_t len = what == READ_INPUT ? q->in : q->out;
            uint8_t in[65536], *bytes = q->outdata;
            if (what == READ_INPUT)
                input_of(c, &c->dev[i], q, bytes = in);
            for (uint32_t b = 0; b < len; b++, at++)
                if (at >= start && at < end) {
                    if (what == WRITE_OUTPUT)
                        bytes[b] = DataArray[at - start];
                    else
                        DataArray[at - start] = bytes[b];
                }
        }
    return E_OK;
}

uint32_t I8124_ReadInputArea(uint8_t cSlot, uint16_t Offset, uint16_t DataLen, uint8_t *DataArray)
{
    return area(cSlot, Offset, DataLen, DataArray, READ_INPUT);
}

uint32_t I8124_WriteOutputArea(uint8_t cSlot, uint16_t Offset, uint16_t DataLen, uint8_t *DataArray)
{
    return area(cSlot, Offset, DataLen, DataArray, WRITE_OUTPUT);
}

uint32_t I8124_ReadbackOutputArea(uint8_t cSlot, uint16_t Offset, uint16_t DataLen, uint8_t *DataArray)
{
    return area(cSlot, Offset, DataLen, DataArray, READ_OUTPUT);
}

/* ---- attributes and explicit messages: the reply is ready at once ---- */

static struct attr *attr_at(struct card *c, uint8_t mac, uint16_t cls, uint16_t inst, uint8_t id)
{
    for (struct attr *a = c->attrs[mac]; a; a = a->next)
        if (a->cls == cls && a->inst == inst && a->id == id)
            return a;
    return NULL;
}

static void store(struct card *c, uint8_t mac, uint16_t cls, uint16_t inst, uint8_t id, uint16_t len, const uint8_t *data)
{
    struct attr *a = attr_at(c, mac, cls, inst, id);
    if (!a) {
        a = malloc(sizeof *a);
        *a = (struct attr){ cls, inst, id, 0, NULL, c->attrs[mac] };
        c->attrs[mac] = a;
    }
    a->data = realloc(a->data, len ? len : 1);
    a->len = len;
    if (len)
        memcpy(a->data, data, len);
}

static uint32_t reply(struct reply *r, uint32_t status, uint16_t len, const uint8_t *data)
{
    r->status = status;
    r->data = realloc(r->data, len ? len : 1);
    r->len = len;
    if (len)
        memcpy(r->data, data, len);
    return E_OK;
}

static uint32_t reply_value(struct reply *r, uint16_t *DataLen, uint8_t *DATA)
{
    if (r->status)
        return r->status;
    *DataLen = r->len;
    if (DATA)
        memcpy(DATA, r->data, r->len);
    return E_OK;
}

/* Sends Get_Attribute_Single (0x0E) or Set_Attribute_Single (0x10): in the scan list, answered by the bus. */
static uint32_t request(struct card *c, struct reply *r, uint8_t mac, uint8_t service, uint16_t cls, uint16_t inst,
                        uint8_t id, uint16_t len, const uint8_t *data)
{
    if (mac > MAX_MAC || (len && !data))
        return E_BAD_ARG;
    if (!dev_at(c, mac))
        return E_NOT_IN_LIST;
    if (!node_at(mac))
        return reply(r, E_OFFLINE, 0, NULL);
    if (service == 0x10) {
        store(c, mac, cls, inst, id, len, data);
        return reply(r, E_OK, 0, NULL);
    }
    if (service != 0x0E)
        return reply(r, E_BAD_SERVICE, 0, NULL);
    struct attr *a = attr_at(c, mac, cls, inst, id);
    return a ? reply(r, E_OK, a->len, a->data) : reply(r, E_NO_ATTRIBUTE, 0, NULL);
}

uint32_t I8124_GetAttributeW(uint8_t cSlot, uint8_t DesMACID, uint16_t ClassID, uint16_t InstanceID, uint8_t AttributeID)
{
    CARD(cSlot);
    return request(c, &c->get[DesMACID & MAX_MAC], DesMACID, 0x0E, ClassID, InstanceID, AttributeID, 0, NULL);
}

uint32_t I8124_GetAttribute(uint8_t cSlot, uint8_t DesMACID, uint8_t ClassID, uint8_t InstanceID, uint8_t AttributeID)
{
    return I8124_GetAttributeW(cSlot, DesMACID, ClassID, InstanceID, AttributeID);
}

uint32_t I8124_IsGetAttributeOK(uint8_t cSlot, uint8_t DesMACID)
{
    CARD(cSlot);
    return DesMACID > MAX_MAC ? E_BAD_ARG : c->get[DesMACID].status;
}

uint32_t I8124_GetAttributeValue(uint8_t cSlot, uint8_t DesMACID, uint16_t *DataLen, uint8_t *DATA)
{
    CARD(cSlot);
    return DesMACID > MAX_MAC ? E_BAD_ARG : reply_value(&c->get[DesMACID], DataLen, DATA);
}

uint32_t I8124_SetAttributeW(uint8_t cSlot, uint8_t DesMACID, uint16_t ClassID, uint16_t InstanceID, uint8_t AttributeID,
                             uint16_t DataLen, uint8_t *DATA)
{
    CARD(cSlot);
    return request(c, &c->set[DesMACID & MAX_MAC], DesMACID, 0x10, ClassID, InstanceID, AttributeID, DataLen, DATA);
}

uint32_t I8124_SetAttribute(uint8_t cSlot, uint8_t DesMACID, uint8_t ClassID, uint8_t InstanceID, uint8_t AttributeID,
                            uint16_t DataLen, uint8_t *DATA)
{
    return I8124_SetAttributeW(cSlot, DesMACID, ClassID, InstanceID, AttributeID, DataLen, DATA);
}

uint32_t I8124_IsSetAttributeOK(uint8_t cSlot, uint8_t DesMACID)
{
    CARD(cSlot);
    return DesMACID > MAX_MAC ? E_BAD_ARG : c->set[DesMACID].status;
}

/* DATA: the attribute ID, then (for 0x10) the value. */
uint32_t I8124_SendExplicitMSG_W(uint8_t cSlot, uint8_t DesMACID, uint8_t ServiceID, uint16_t ClassID,
                                 uint16_t InstanceID, uint16_t DataLen, uint8_t *DATA)
{
    CARD(cSlot);
    if (!DataLen || !DATA)
        return E_BAD_ARG;
    return request(c, &c->msg[DesMACID & MAX_MAC], DesMACID, ServiceID, ClassID, InstanceID, DATA[0],
                   (uint16_t)(DataLen - 1), DATA + 1);
}

uint32_t I8124_SendExplicitMSG(uint8_t cSlot, uint8_t DesMACID, uint8_t ServiceID, uint8_t ClassID, uint8_t InstanceID,
                               uint16_t DataLen, uint8_t *DATA)
{
    return I8124_SendExplicitMSG_W(cSlot, DesMACID, ServiceID, ClassID, InstanceID, DataLen, DATA);
}

uint32_t I8124_IsExplicitMSGRespOK(uint8_t cSlot, uint8_t DesMACID)
{
    CARD(cSlot);
    return DesMACID > MAX_MAC ? E_BAD_ARG : c->msg[DesMACID].status;
}

uint32_t I8124_GetExplicitMSGRespValue(uint8_t cSlot, uint8_t DesMACID, uint16_t *DataLen, uint8_t *DATA)
{
    CARD(cSlot);
    return DesMACID > MAX_MAC ? E_BAD_ARG : reply_value(&c->msg[DesMACID], DataLen, DATA);
}
