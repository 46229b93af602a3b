/* Stand-in for HNCA_LIB_client.dll, the USB-key client library: the keys are folders.
   The root folder is $HNCA_UKEY_DIR (default "ukeys" in the current directory); each
   subfolder is one key, named by its device name, holding key.ini (vendor, library,
   application, PIN state), one <container>.cer (PEM) per certificate and an optional
   seal.bmp. Adding or removing a subfolder plugs the key in or out (see ukeys/README.txt).
   On Windows the real library and the keys behind it take its place.
   Build: gcc -shared -fPIC -o libHNCA_LIB_client.so HNCA_LIB_client.c */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define MAXKEYS 64

struct key
{
    char vendor[16];
    char dll[256];
    char app[256];
    char pin[64];
    int tries;
    int maxtries;
    char unlockcode[64];
};

struct buf
{
    char *p;
    size_t n;
    size_t cap;
};

struct watch
{
    int started;
    int n;
    char names[MAXKEYS][256];
};

static struct watch htwatch, lmwatch;

static const char *root(void)
{
    const char *dir = getenv("HNCA_UKEY_DIR");
    return dir ? dir : "ukeys";
}

static int key_load(const char *dev, struct key *k)
{
    char path[1024], line[512], *v;
    FILE *f;

    snprintf(path, sizeof(path), "%s/%s/key.ini", root(), dev);
    f = fopen(path, "r");
    if (!f)
        return -1;
    memset(k, 0, sizeof(*k));
    while (fgets(line, sizeof(line), f)) {
        line[strcspn(line, "\r\n")] = 0;
        v = strchr(line, '=');
        if (!v)
            continue;
        *v++ = 0;
        if (strcmp(line, "vendor") == 0)
            snprintf(k->vendor, sizeof(k->vendor), "%s", v);
        else if (strcmp(line, "dll") == 0)
            snprintf(k->dll, sizeof(k->dll), "%s", v);
        else if (strcmp(line, "app") == 0)
            snprintf(k->app, sizeof(k->app), "%s", v);
        else if (strcmp(line, "pin") == 0)
            snprintf(k->pin, sizeof(k->pin), "%s", v);
        else if (strcmp(line, "tries") == 0)
            k->tries = atoi(v);
        else if (strcmp(line, "maxtries") == 0)
            k->maxtries = atoi(v);
        else if (strcmp(line, "unlockcode") == 0)
            snprintf(k->unlockcode, sizeof(k->unlockcode), "%s", v);
    }
    fclose(f);
    return 0;
}

static void key_save(const char *dev, const struct key *k)
{
    char path[1024];
    FILE *f;

    snprintf(path, sizeof(path), "%s/%s/key.ini", root(), dev);
    f = fopen(path, "w");
    if (!f)
        return;
    fprintf(f, "vendor=%s\ndll=%s\napp=%s\npin=%s\ntries=%d\nmaxtries=%d\nunlockcode=%s\n",
        k->vendor, k->dll, k->app, k->pin, k->tries, k->maxtries, k->unlockcode);
    fclose(f);
}

static int visible(const struct dirent *e)
{
    return e->d_name[0] != '.';
}

/* Device names of the keys present (of one vendor, or all when vendor is NULL), sorted. */
static int list_keys(const char *vendor, char names[][256])
{
    struct dirent **list;
    struct key k;
    int i, n, count = 0;

    n = scandir(root(), &list, visible, alphasort);
    for (i = 0; i < n; i++) {
        if (count < MAXKEYS && key_load(list[i]->d_name, &k) == 0
            && (!vendor || strcmp(k.vendor, vendor) == 0))
            snprintf(names[count++], 256, "%s", list[i]->d_name);
        free(list[i]);
    }
    if (n >= 0)
        free(list);
    return count;
}

static void put(struct buf *b, const char *s, size_t n)
{
    if (b->n + n + 1 > b->cap) {
        b->cap = (b->n + n + 1) * 2;
        b->p = realloc(b->p, b->cap);
    }
    memcpy(b->p + b->n, s, n);
    b->n += n;
    b->p[b->n] = 0;
}

static void puts_(struct buf *b, const char *s)
{
    put(b, s, strlen(s));
}

static void put_json(struct buf *b, const char *name, const char *value, int last)
{
    char esc[8];

    puts_(b, "\"");
    puts_(b, name);
    puts_(b, "\":\"");
    for (; *value; value++) {
        if (*value == '"' || *value == '\\') {
            esc[0] = '\\';
            esc[1] = *value;
            put(b, esc, 2);
        }
        else if ((unsigned char)*value < 0x20) {
            snprintf(esc, sizeof(esc), "\\u%04x", *value);
            puts_(b, esc);
        }
        else
            put(b, value, 1);
    }
    puts_(b, last ? "\"" : "\",");
}

static const char b64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

static void base64_encode(struct buf *out, const unsigned char *in, size_t n)
{
    char q[4];
    size_t i;
    unsigned long v;

    for (i = 0; i < n; i += 3) {
        v = (unsigned long)in[i] << 16;
        if (i + 1 < n)
            v |= in[i + 1] << 8;
        if (i + 2 < n)
            v |= in[i + 2];
        q[0] = b64[v >> 18 & 63];
        q[1] = b64[v >> 12 & 63];
        q[2] = i + 1 < n ? b64[v >> 6 & 63] : '=';
        q[3] = i + 2 < n ? b64[v & 63] : '=';
        put(out, q, 4);
    }
}

static size_t base64_decode(const char *in, unsigned char *out)
{
    size_t n = 0;
    int bits = 0;
    unsigned long v = 0;
    const char *c;

    for (; *in && *in != '='; in++) {
        c = strchr(b64, *in);
        if (!c)
            continue;
        v = v << 6 | (c - b64);
        bits += 6;
        if (bits >= 8) {
            bits -= 8;
            out[n++] = v >> bits & 0xff;
        }
    }
    return n;
}

/* One DER element at p: its tag, content length, and a pointer to its content. */
static const unsigned char *der(const unsigned char *p, unsigned char *tag, size_t *len)
{
    size_t n;
    int i, k;

    *tag = p[0];
    n = p[1];
    p += 2;
    if (n & 0x80) {
        k = n & 0x7f;
        for (n = 0, i = 0; i < k; i++)
            n = n << 8 | *p++;
    }
    *len = n;
    return p;
}

static const char *attr_name(const unsigned char *oid, size_t len)
{
    static const unsigned char email[] = { 0x2a, 0x86, 0x48, 0x86, 0xf7, 0x0d, 0x01, 0x09, 0x01 };

    if (len == 3 && oid[0] == 0x55 && oid[1] == 0x04) {
        switch (oid[2]) {
        case 3: return "CN";
        case 5: return "SERIALNUMBER";
        case 6: return "C";
        case 7: return "L";
        case 8: return "S";
        case 10: return "O";
        case 11: return "OU";
        }
    }
    if (len == sizeof(email) && memcmp(oid, email, len) == 0)
        return "E";
    return NULL;
}

/* Serial number (hex) and subject DN ("CN=.., O=.., C=..") of a DER certificate. */
static void cert_fields(const unsigned char *cert, char *sn, char *dn, size_t dnsize)
{
    const unsigned char *p, *end, *rdn[32], *v, *o;
    size_t len, vlen, olen;
    unsigned char tag;
    int i, count = 0;
    const char *name;

    p = der(cert, &tag, &len);      /* Certificate */
    p = der(p, &tag, &len);         /* TBSCertificate */
    v = der(p, &tag, &len);
    if (tag == 0xa0)                /* [0] version */
        p = der(v + len, &tag, &len);
    else
        p = v;
    for (i = 0; i < (int)len; i++)
        sprintf(sn + 2 * i, "%02X", p[i]);
    sn[2 * len] = 0;
    p += len;
    for (i = 0; i < 3; i++) {       /* signature, issuer, validity */
        v = der(p, &tag, &len);
        p = v + len;
    }
    p = der(p, &tag, &len);         /* subject: SEQUENCE OF SET */
    end = p + len;
    while (p < end && count < 32) {
        rdn[count++] = p;
        v = der(p, &tag, &len);
        p = v + len;
    }
    dn[0] = 0;
    for (i = count - 1; i >= 0; i--) {
        v = der(rdn[i], &tag, &len);  /* SET */
        v = der(v, &tag, &len);       /* SEQUENCE */
        o = der(v, &tag, &olen);      /* OID */
        v = der(o + olen, &tag, &vlen);
        name = attr_name(o, olen);
        if (!name)
            continue;
        if (dn[0])
            strncat(dn, ", ", dnsize - strlen(dn) - 1);
        snprintf(dn + strlen(dn), dnsize - strlen(dn), "%s=%.*s", name, (int)vlen, v);
    }
}

static int is_cer(const struct dirent *e)
{
    size_t n = strlen(e->d_name);
    return n > 4 && strcmp(e->d_name + n - 4, ".cer") == 0;
}

static char *read_file(const char *path, size_t *n)
{
    FILE *f = fopen(path, "rb");
    char *data;
    long size;

    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(size + 1);
    *n = fread(data, 1, size, f);
    data[*n] = 0;
    fclose(f);
    return data;
}

static void add_key(struct buf *b, const char *dev, int *first)
{
    struct dirent **list;
    struct buf seal = { 0 }, body;
    struct key k;
    char path[1024], *pem, *line, *bmp, sn[128], dn[2048];
    unsigned char *der_cert;
    size_t n;
    int i, count;

    key_load(dev, &k);
    snprintf(path, sizeof(path), "%s/%s/seal.bmp", root(), dev);
    puts_(&seal, "");
    bmp = read_file(path, &n);
    if (bmp) {
        base64_encode(&seal, (unsigned char *)bmp, n);
        free(bmp);
    }
    snprintf(path, sizeof(path), "%s/%s", root(), dev);
    count = scandir(path, &list, is_cer, alphasort);
    for (i = 0; i < count; i++) {
        snprintf(path, sizeof(path), "%s/%s/%s", root(), dev, list[i]->d_name);
        pem = read_file(path, &n);
        if (pem) {
            memset(&body, 0, sizeof(body));
            puts_(&body, "");
            for (line = strtok(pem, "\r\n"); line; line = strtok(NULL, "\r\n"))
                if (line[0] != '-')
                    puts_(&body, line);
            der_cert = malloc(body.n);
            base64_decode(body.p, der_cert);
            cert_fields(der_cert, sn, dn, sizeof(dn));
            list[i]->d_name[strlen(list[i]->d_name) - 4] = 0;

            puts_(b, *first ? "{" : ",{");
            *first = 0;
            put_json(b, "strSealimage", seal.p, 0);
            put_json(b, "strCertDN", dn, 0);
            put_json(b, "strCertSN", sn, 0);
            put_json(b, "strCertBase64", body.p, 0);
            put_json(b, "strDevDLLname", k.dll, 0);
            put_json(b, "strDevname", dev, 0);
            put_json(b, "strDevAppname", k.app, 0);
            put_json(b, "strDevConname", list[i]->d_name, 1);
            puts_(b, "}");
            free(der_cert);
            free(body.p);
            free(pem);
        }
        free(list[i]);
    }
    if (count >= 0)
        free(list);
    free(seal.p);
}

int GetCertAndSeallist(char *result)
{
    char names[MAXKEYS][256];
    struct buf b = { 0 };
    int i, n, first = 1, len;

    puts_(&b, "{\"CertAndSeallist\":[");
    n = list_keys(NULL, names);
    for (i = 0; i < n; i++)
        add_key(&b, names[i], &first);
    puts_(&b, "]}");
    len = (int)b.n;
    if (result)
        memcpy(result, b.p, b.n + 1);
    else
        len++;
    free(b.p);
    return len;
}

/* 1 when a key of the vendor was plugged in, 2 when one was pulled out, 0 when nothing changed. */
static int wait_event(const char *vendor, struct watch *w)
{
    char cur[MAXKEYS][256];
    int round, i, j, n;

    for (round = 0; round < 4; round++) {
        n = list_keys(vendor, cur);
        if (!w->started) {
            memcpy(w->names, cur, sizeof(cur));
            w->n = n;
            w->started = 1;
            return 0;
        }
        for (i = 0; i < n; i++) {
            for (j = 0; j < w->n && strcmp(cur[i], w->names[j]) != 0; j++)
                ;
            if (j == w->n) {
                strcpy(w->names[w->n++], cur[i]);
                return 1;
            }
        }
        for (j = 0; j < w->n; j++) {
            for (i = 0; i < n && strcmp(cur[i], w->names[j]) != 0; i++)
                ;
            if (i == n) {
                w->n--;
                memmove(w->names[j], w->names[w->n], sizeof(w->names[j]));
                return 2;
            }
        }
        usleep(250000);
    }
    return 0;
}

int WaitForHTDevEvent(void)
{
    return wait_event("HT", &htwatch);
}

int WaitForLMDevEvent(void)
{
    return wait_event("LM", &lmwatch);
}

/* 0 right, n > 0 tries left after a wrong PIN, -1 locked. */
static int check_pin(const char *dev, struct key *k, const char *pin)
{
    if (k->tries <= 0)
        return -1;
    if (strcmp(k->pin, pin) == 0) {
        k->tries = k->maxtries;
        key_save(dev, k);
        return 0;
    }
    k->tries--;
    key_save(dev, k);
    return k->tries > 0 ? k->tries : -1;
}

int GX_VerifyPin(const char *dll, const char *dev, const char *app, const char *con, const char *pin)
{
    struct key k;

    if (key_load(dev, &k) != 0)
        return -2;
    return check_pin(dev, &k, pin);
}

int GX_ChangePin(const char *dll, const char *dev, const char *app, const char *con,
    const char *oldPin, const char *newPin)
{
    struct key k;
    int ret;

    if (key_load(dev, &k) != 0)
        return -2;
    ret = check_pin(dev, &k, oldPin);
    if (ret == 0) {
        snprintf(k.pin, sizeof(k.pin), "%s", newPin);
        key_save(dev, &k);
    }
    return ret;
}

int GX_UnblockPin(const char *dll, const char *dev, const char *app, const char *con,
    const char *unlockCode, const char *newPin)
{
    struct key k;

    if (key_load(dev, &k) != 0)
        return -2;
    if (strcmp(k.unlockcode, unlockCode) != 0)
        return -3;
    snprintf(k.pin, sizeof(k.pin), "%s", newPin);
    k.tries = k.maxtries;
    key_save(dev, &k);
    return 0;
}
